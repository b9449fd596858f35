<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_SysPersonal" Title="人员" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>人员</h2>
    <p>部门：<asp:DropDownList ID="ddl_deptList" runat="server" DataTextField="DeptName" DataValueField="DeptId" /></p>
    <p>姓名：<asp:TextBox ID="txt_PerName" runat="server" /></p>
    <p>编号：<asp:TextBox ID="txt_PerNo" runat="server" /></p>
    <p>性别：<asp:RadioButtonList ID="rbl_Sex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="男" Selected="True">男</asp:ListItem>
        <asp:ListItem Value="女">女</asp:ListItem>
    </asp:RadioButtonList></p>
    <p>生日：<input type="text" id="txt_BirthDay" runat="server" /></p>
    <p>民族：<asp:TextBox ID="txt_Nation" runat="server" /></p>
    <p>籍贯：<asp:TextBox ID="txt_Native" runat="server" /></p>
    <p>备注：<asp:TextBox ID="txt_Remark" runat="server" /></p>
    <p><asp:Label ID="lbl_showAlert" runat="server" /></p>
    <asp:HiddenField ID="hf_PerId" runat="server" />
    <p><asp:Button ID="btn_Add" runat="server" Text="添加" OnClick="btn_Add_Click" />
        <asp:Button ID="ib_Edit" runat="server" Text="修改" OnClick="ib_Edit_Click" Enabled="false" />
        <asp:Button ID="btn_Refresh" runat="server" Text="刷新" OnClick="btn_Refresh_Click" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="PerNo" HeaderText="编号" />
            <asp:BoundField DataField="PerName" HeaderText="姓名" />
            <asp:BoundField DataField="PerSex" HeaderText="性别" />
            <asp:BoundField DataField="PerBirthday" HeaderText="生日" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:TemplateField HeaderText="部门">
                <ItemTemplate><%# AdminPage.GetDeptNameByDeptiD(Convert.ToInt32(Eval("DeptId"))) %></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="PerNation" HeaderText="民族" />
            <asp:BoundField DataField="PerNativePlace" HeaderText="籍贯" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="lb_Edit" runat="server" Text="编辑" CommandArgument='<%# Eval("PerId") %>' OnCommand="lb_Edit_Command" />
                    <asp:LinkButton ID="lb_Del" runat="server" Text="删除" CommandArgument='<%# Eval("PerId") %>' OnCommand="lb_Del_Command" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
