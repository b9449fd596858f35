<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_ConPassword" Title="密码" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>密码</h2>
    <ul>
        <li><a href="PwdMsg/ConPwdList.aspx">密码列表</a></li>
        <li><a href="PwdMsg/ConPwdEdit.aspx?action=Add">添加密码</a></li>
    </ul>
</asp:Content>
