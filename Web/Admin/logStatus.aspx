<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_logStatus" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>未登录</title>
</head>
<body>
    <p>你还没有登录系统，或者登录已经过期。请<a href="/Admin/SysLogin.aspx">登录</a>。</p>
</body>
</html>
