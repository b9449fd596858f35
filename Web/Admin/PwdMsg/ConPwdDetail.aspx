<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_PwdMsg_ConPwdDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>密码详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <p>标题：<asp:Label ID="lbl_title" runat="server" /></p>
        <p>说明：<asp:Label ID="lbl_detail" runat="server" /></p>
        <p>密码：<asp:Label ID="lbl_pwd" runat="server" /></p>
        <p>类别：<asp:Label ID="lbl_category" runat="server" /></p>
        <p>录入人：<asp:Label ID="lbl_inputBy" runat="server" /> 时间：<asp:Label ID="lbl_date" runat="server" /></p>
        <p>加密密码：<asp:TextBox ID="lbl_showPwd" runat="server" TextMode="Password" />
            <asp:Button ID="bt_showPwd" runat="server" Text="解密" OnClick="bt_showPwd_click" /></p>
    </form>
</body>
</html>
