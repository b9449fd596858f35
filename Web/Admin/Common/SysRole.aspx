<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_Common_SysRole" Title="角色列表" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>角色列表</h2>
    <table border="1">
        <tr><th>编号</th><th>角色名称</th><th>说明</th></tr>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("RoleId") %></td><td><%# Eval("RoleName") %></td><td><%# Eval("RoleDetail") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>角色名称：<asp:TextBox ID="txt_RoleName" runat="server" /> 说明：<asp:TextBox ID="txt_RoleDtl" runat="server" /></p>
    <p><asp:Button ID="btn_saveRole" runat="server" Text="添加" OnClick="btn_saveRole_Click" />
        <asp:Button ID="btn_EditRole" runat="server" Text="修改" OnClick="btn_EditRole_Click" /></p>
</asp:Content>
