<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_JiZhang_ConJiZhangDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>账簿详细信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <table border="1">
            <tr><td>收支类型</td><td><asp:Label ID="lbl_Type" runat="server" /></td><td>金额</td><td><asp:Label ID="lbl_Money" runat="server" /></td></tr>
            <tr><td>年月</td><td><asp:Label ID="lbl_YearMonth" runat="server" /></td><td>类别</td><td><asp:Label ID="lbl_Category" runat="server" /></td></tr>
            <tr><td>相关人员</td><td><asp:Label ID="lbl_person" runat="server" /></td><td>相关事件</td><td><asp:Label ID="lbl_Remork" runat="server" /></td></tr>
            <tr><td>消费地点</td><td><asp:Label ID="lbl_xf_Address" runat="server" /></td><td>支付方式</td><td><asp:Label ID="lbl_xf_Type" runat="server" /></td></tr>
            <tr><td>消费方式</td><td><asp:Label ID="lbl_xf_xffs" runat="server" /></td><td>发生时间</td><td><asp:Label ID="lbl_date" runat="server" /></td></tr>
            <tr><td>录入时间</td><td><asp:Label ID="lbl_extValue1" runat="server" /></td><td>录入人员</td><td><asp:Label ID="lbl_inputBy" runat="server" /></td></tr>
            <tr><td>说明</td><td colspan="3"><asp:Label ID="lbl_Desc" runat="server" /></td></tr>
        </table>
    </form>
</body>
</html>
