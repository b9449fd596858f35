<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_ConJiZhang" Title="记账" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>记账</h2>
    <ul>
        <li><a href="JiZhang/ConJiZhangList.aspx">记账列表</a></li>
        <li><a href="JiZhang/ConJiZhangEdit.aspx?action=Add">记一笔</a></li>
        <li><a href="JiZhang/ConJiZhangQuery.aspx">查询</a></li>
        <li><a href="JiZhang/ConJiZhangStatistics.aspx">统计</a></li>
        <li><a href="DataExport.aspx">导出</a></li>
    </ul>
</asp:Content>
