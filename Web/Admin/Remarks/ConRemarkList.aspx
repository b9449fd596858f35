<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_Remarks_RemarkList" Title="备忘列表" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>备忘列表</h2>
    <p>标题：<asp:TextBox ID="txt_Title" runat="server" />
        类别：<asp:DropDownList ID="ddl_RemarkCategory" runat="server" DataTextField="c_name" DataValueField="c_id" />
        部门：<asp:DropDownList ID="ddl_deptList" runat="server" DataTextField="DeptName" DataValueField="DeptId"
            AutoPostBack="true" OnSelectedIndexChanged="ddl_deptList_SelectedIndexChanged" />
        人员：<asp:DropDownList ID="ddl_personList" runat="server" DataTextField="PerName" DataValueField="PerId" />
        <asp:RadioButton ID="rdIsSucAll" runat="server" GroupName="suc" Text="全部" Checked="true" />
        <asp:RadioButton ID="rdIsSuc1" runat="server" GroupName="suc" Text="已完成" />
        <asp:RadioButton ID="rdIsSuc0" runat="server" GroupName="suc" Text="未完成" />
        <asp:Button ID="btn_search" runat="server" Text="查询" OnClick="btn_search_Click" />
        <asp:Button ID="BtnAdd" runat="server" Text="添加" OnClick="BtnAdd_Click" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
        OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
        <Columns>
            <asp:BoundField DataField="RemarkId" HeaderText="编号" />
            <asp:BoundField DataField="RemarkTitle" HeaderText="标题" />
            <asp:TemplateField HeaderText="类别"><ItemTemplate><%# GetCategoryName(Eval("CategoryId").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="录入人"><ItemTemplate><%# GetPersonName(Eval("InputBy").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="RemarkTime" HeaderText="时间" />
            <asp:TemplateField HeaderText="完成"><ItemTemplate><%# Eval("RemarkComplete").ToString() == "1" ? "已完成" : "未完成" %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="状态">
                <ItemTemplate>
                    <asp:Label ID="lbl_status" runat="server" Text='<%# Eval("RemarkStatue") %>' />
                    <asp:TextBox ID="txt_password" runat="server" TextMode="Password" Visible="false" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="lk_Query" runat="server" Text="查看" CommandArgument='<%# Eval("RemarkId") %>'
                        CommandName='<%# Container.DisplayIndex %>' OnCommand="lk_Query_ReamarkDetail" />
                    <asp:LinkButton ID="LBEdit" runat="server" Text="编辑" CommandArgument='<%# Eval("RemarkId") %>' OnCommand="LBEdit_Command" />
                    <asp:LinkButton ID="LBDel" runat="server" Text="删除" CommandArgument='<%# Eval("RemarkId") %>' OnCommand="LBDel_Command"
                        OnClientClick="return confirm('确定删除？');" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
