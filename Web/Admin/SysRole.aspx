<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_SysRole" Title="角色" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>角色</h2>
    <p>角色名称：<asp:TextBox ID="txt_RoleName" runat="server" /> 说明：<asp:TextBox ID="txt_RoleDtl" runat="server" /></p>
    <asp:HiddenField ID="hf_RoleId" runat="server" />
    <p><asp:Button ID="btn_saveRole" runat="server" Text="添加角色" OnClick="btn_saveRole_Click" />
        <asp:Button ID="btn_EditRole" runat="server" Text="修改角色" OnClick="btn_EditRole_Click" Enabled="false" /></p>
    <table id="roles" border="1">
        <tr><th>编号</th><th>角色名称</th><th>说明</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("RoleId") %></td><td><%# Eval("RoleName") %></td><td><%# Eval("RoleDetail") %></td>
                    <td><asp:LinkButton ID="lb_Edit" runat="server" Text="编辑" CommandName="Role" CommandArgument='<%# Eval("RoleId") %>' OnCommand="lb_Edit_Command" />
                        <asp:LinkButton ID="lb_Del" runat="server" Text="删除" CommandName="Role" CommandArgument='<%# Eval("RoleId") %>' OnCommand="lb_Del_Command" /></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <h3>帐号角色</h3>
    <p>帐号：<asp:DropDownList ID="ddl_AccountList" runat="server" DataTextField="AccountName" DataValueField="SysAccountId" />
        角色：<asp:DropDownList ID="ddl_RoleList" runat="server" DataTextField="RoleName" DataValueField="RoleId" /></p>
    <asp:HiddenField ID="hf_roleOperId" runat="server" />
    <p><asp:Button ID="btn_save_accountRole" runat="server" Text="添加" OnClick="btn_save_accountRole_Click" />
        <asp:Button ID="btn_edit_accountRole" runat="server" Text="修改" OnClick="btn_edit_accountRole_Click" Enabled="false" /></p>
    <table id="accountRoles" border="1">
        <tr><th>编号</th><th>帐号</th><th>角色</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater2" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("SysOperId") %></td><td><%# GetAccountName(Eval("AccountId").ToString()) %></td><td><%# GetRoleName(Eval("RoleId").ToString()) %></td>
                    <td><asp:LinkButton ID="lb_Edit" runat="server" Text="编辑" CommandName="Account" CommandArgument='<%# Eval("SysOperId") %>' OnCommand="lb_Edit_Command" />
                        <asp:LinkButton ID="lb_Del" runat="server" Text="删除" CommandName="Account" CommandArgument='<%# Eval("SysOperId") %>' OnCommand="lb_Del_Command" /></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
