<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Common_QQEmailLogin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>邮箱登陆</title>
</head>
<body>
    <form id="form1" method="post" action="https://mail.qq.com/" target="_blank">
        邮箱帐号：<input type="text" name="uin" /> 密码：<input type="password" name="pp" />
        <input type="submit" value="登陆" />
    </form>
</body>
</html>
