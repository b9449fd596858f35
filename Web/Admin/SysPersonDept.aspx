<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_SysPersonDept" Title="部门" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>部门</h2>
    <p>上级部门：<asp:DropDownList ID="ddl_deptList" runat="server" DataTextField="DeptName" DataValueField="DeptId" /></p>
    <p>部门名称：<asp:TextBox ID="txt_DeptName" runat="server" /></p>
    <p>唯一标识：<asp:TextBox ID="txt_DeptCode" runat="server" /></p>
    <p>描述：<asp:TextBox ID="txt_DeptDesc" runat="server" /></p>
    <p>备注：<asp:TextBox ID="txt_Remark" runat="server" /></p>
    <p><asp:RadioButtonList ID="rbl_IsValid" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="1" Selected="True">有效</asp:ListItem>
        <asp:ListItem Value="0">无效</asp:ListItem>
    </asp:RadioButtonList></p>
    <asp:HiddenField ID="hf_deptId" runat="server" />
    <p><asp:Button ID="ib_reg" runat="server" Text="添加" OnClick="ib_Add_Click" />
        <asp:Button ID="ib_Edit" runat="server" Text="修改" OnClick="ib_Edit_Click" Enabled="false" />
        <asp:Button ID="btn_Refresh" runat="server" Text="刷新" OnClick="btn_Refresh_Click" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="DeptName" HeaderText="部门名称" />
            <asp:BoundField DataField="DeptCode" HeaderText="唯一标识" />
            <asp:TemplateField HeaderText="上级部门">
                <ItemTemplate><%# AdminPage.GetDeptNameByDeptiD(Convert.ToInt32(Eval("SuperDeptId"))) %></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="DeptDesc" HeaderText="描述" />
            <asp:BoundField DataField="IsValid" HeaderText="有效" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="lb_Edit" runat="server" Text="编辑" CommandArgument='<%# Eval("DeptId") %>' OnCommand="lb_Edit_Command" />
                    <asp:LinkButton ID="lb_Del" runat="server" Text="删除" CommandArgument='<%# Eval("DeptId") %>' OnCommand="lb_Del_Command" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
