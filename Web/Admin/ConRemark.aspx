<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_ConRemark" Title="备忘" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>备忘</h2>
    <ul>
        <li><a href="Remarks/ConRemarkList.aspx">备忘列表</a></li>
        <li><a href="Remarks/ConRemarkEdit.aspx?action=Add">添加备忘</a></li>
    </ul>
</asp:Content>
