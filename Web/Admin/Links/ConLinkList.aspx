<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_Links_ConLinkList" Title="链接列表" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>链接列表</h2>
    <p>名称：<asp:TextBox ID="txt_LinkName" runat="server" />
        类别：<asp:DropDownList ID="ddl_category" runat="server" />
        <asp:Button ID="btn_search" runat="server" Text="查询" OnClick="btn_search_Click" />
        <asp:Button ID="BtnAdd" runat="server" Text="添加" OnClick="BtnAdd_Click" />
        <asp:LinkButton ID="lk_all_link" runat="server" Text="所有链接" OnClick="lk_all_link_Click" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
        OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
        <Columns>
            <asp:BoundField DataField="link_id" HeaderText="编号" />
            <asp:BoundField DataField="link_name" HeaderText="名称" />
            <asp:TemplateField HeaderText="类别"><ItemTemplate><%# GetCategoryName(Eval("CategoryId").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="link_updated" HeaderText="时间" />
            <asp:TemplateField HeaderText="状态">
                <ItemTemplate>
                    <asp:Label ID="lbl_status" runat="server" Text='<%# Eval("link_status") %>' />
                    <asp:TextBox ID="txt_password" runat="server" TextMode="Password" Visible="false" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="lk_Query" runat="server" Text="查看" CommandArgument='<%# Eval("link_id") %>'
                        CommandName='<%# Container.DisplayIndex %>' OnCommand="lk_Query_ReamarkDetail" />
                    <asp:LinkButton ID="lb_Edit" runat="server" Text="编辑" CommandArgument='<%# Eval("link_id") %>' OnCommand="lb_Edit_Command" />
                    <asp:LinkButton ID="lb_Del" runat="server" Text="删除" CommandArgument='<%# Eval("link_id") %>' OnCommand="lb_Del_Command"
                        OnClientClick="return confirm('确定删除？');" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
