<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Links_ConListDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>链接详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>名称：<asp:Label ID="lbl_title" runat="server" /></p>
        <p>地址：<a href="<%= s_url %>" target="<%= s_target %>"><asp:Label ID="lbl_url" runat="server" /></a></p>
        <p>描述：<%= s_detail %></p>
        <p>备注：<asp:Label ID="lbl_nate" runat="server" /></p>
        <asp:Button ID="btn_show" runat="server" Text="刷新" OnClick="btn_show_Click" />
    </form>
</body>
</html>
