<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_SysRegion" Title="帐号" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>帐号</h2>
    <p>部门：<asp:DropDownList ID="ddl_deptList" runat="server" DataTextField="DeptName" DataValueField="DeptId" AutoPostBack="true" OnSelectedIndexChanged="ddl_deptList_SelectedIndexChanged" />
        人员：<asp:DropDownList ID="ddl_personList" runat="server" DataTextField="PerName" DataValueField="PerId" /></p>
    <p>用户名：<asp:TextBox ID="txt_LoginName" runat="server" /></p>
    <p>登录密码：<asp:TextBox ID="txt_LoginPwd" runat="server" TextMode="Password" />
        确认：<asp:TextBox ID="txt_LoginPwd_" runat="server" TextMode="Password" /></p>
    <p>加密密码（8位）：<asp:TextBox ID="txt_EcodePwd" runat="server" TextMode="Password" MaxLength="8" />
        确认：<asp:TextBox ID="txt_EcidePwd_" runat="server" TextMode="Password" MaxLength="8" /></p>
    <p>电话：<asp:TextBox ID="txt_call" runat="server" /> 邮箱：<asp:TextBox ID="txtuser_email" runat="server" /></p>
    <p><asp:RadioButtonList ID="rbl_IsValid" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="1" Selected="True">有效</asp:ListItem>
        <asp:ListItem Value="0">禁用</asp:ListItem>
    </asp:RadioButtonList></p>
    <asp:Label ID="lbl_showAlert" runat="server" />
    <asp:HiddenField ID="hf_accountId" runat="server" />
    <p><asp:Button ID="ib_reg" runat="server" Text="注册" OnClick="ib_reg_Click" />
        <asp:Button ID="ib_Edit" runat="server" Text="修改" OnClick="ib_Edit_Click" Enabled="false" />
        <asp:Button ID="btn_Refresh" runat="server" Text="刷新" OnClick="btn_Refresh_Click" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="AccountName" HeaderText="用户名" />
            <asp:BoundField DataField="PerName" HeaderText="人员" />
            <asp:BoundField DataField="DeptName" HeaderText="部门" />
            <asp:BoundField DataField="AccountEmail" HeaderText="邮箱" />
            <asp:BoundField DataField="AccountPhone" HeaderText="电话" />
            <asp:BoundField DataField="IsValid" HeaderText="有效" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="lb_Edit" runat="server" Text="编辑" CommandArgument='<%# Eval("SysAccountId") %>' OnCommand="lb_Edit_Command" />
                    <asp:LinkButton ID="lb_Del" runat="server" Text="删除" CommandArgument='<%# Eval("SysAccountId") %>' OnCommand="lb_Del_Command" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
