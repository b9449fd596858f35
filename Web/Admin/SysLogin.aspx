<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_SysLogin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>系统登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>系统登录</h2>
        <p>帐号：<asp:TextBox ID="txt_accountName" runat="server" /></p>
        <p>登录密码：<asp:TextBox ID="txt_LoginPwd" runat="server" TextMode="Password" /></p>
        <p>加密密码：<asp:TextBox ID="txt_encodePwd" runat="server" TextMode="Password" /></p>
        <asp:RadioButtonList ID="rbl_Valid" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="0" Selected="True">不保存</asp:ListItem>
            <asp:ListItem Value="1440">保存一天</asp:ListItem>
            <asp:ListItem Value="43200">保存一月</asp:ListItem>
        </asp:RadioButtonList>
        <asp:Button ID="ib_login" runat="server" Text="登录" OnClick="ib_login_Click" />
        <h3>留言</h3>
        <p>姓名：<asp:TextBox ID="txt_names" runat="server" /></p>
        <p>标题：<asp:TextBox ID="txt_title" runat="server" /></p>
        <p>内容：<asp:TextBox ID="txt_content" runat="server" TextMode="MultiLine" /></p>
        <p>邮箱：<asp:TextBox ID="txt_email" runat="server" /> 主页：<asp:TextBox ID="txt_url" runat="server" /></p>
        <p><asp:RadioButtonList ID="rb_CallAll" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="qq" Selected="True">QQ</asp:ListItem>
            <asp:ListItem Value="photo">电话</asp:ListItem>
            <asp:ListItem Value="msn">MSN</asp:ListItem>
        </asp:RadioButtonList>
        <asp:TextBox ID="txt_CallAll" runat="server" /> <asp:CheckBox ID="cb_qqh" runat="server" Text="悄悄话" /></p>
        <asp:Button ID="bt_guest" runat="server" Text="留言" OnClick="bt_guest_Click" />
        <asp:Button ID="btn_more" runat="server" Text="更多留言" OnClick="btn_more_Click" />
    </form>
</body>
</html>
