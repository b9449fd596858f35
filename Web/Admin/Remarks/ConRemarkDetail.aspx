<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Remarks_RemarkDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>备忘详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h3><asp:Label ID="lbl_title" runat="server" /></h3>
        <p>时间：<asp:Label ID="lbl_RemarkTime" runat="server" /> 录入人：<asp:Label ID="lbl_RemarkInputBy" runat="server" />
            相关人员：<asp:Label ID="lbl_xgry" runat="server" /></p>
        <p><asp:Label ID="lbl_RemarkComplete" runat="server" /> <asp:Label ID="lbl_RemarkCompleteTime" runat="server" /></p>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <p><asp:Label ID="lbl_detail" runat="server" /></p>
                <span id="span_pwd" runat="server">密码：<asp:TextBox ID="txt_pwd" runat="server" TextMode="Password" />
                    <asp:Button ID="bt_checkPwd" runat="server" Text="查看" OnClick="bt_checkPwd_Click" /></span>
            </ContentTemplate>
        </asp:UpdatePanel>
        <h4>未完成</h4>
        <asp:Panel ID="Panel1" runat="server" />
        <h4>已完成</h4>
        <asp:Panel ID="Panel2" runat="server" />
    </form>
</body>
</html>
