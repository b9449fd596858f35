<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_ConLink" Title="链接" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>链接</h2>
    <ul>
        <li><a href="Links/ConLinkList.aspx">链接列表</a></li>
        <li><a href="Links/ConLinksLists.aspx">全部链接</a></li>
        <li><a href="Links/ConListEdit.aspx?action=Add">添加链接</a></li>
    </ul>
</asp:Content>
