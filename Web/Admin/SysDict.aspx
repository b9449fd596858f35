<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_SysDict" Title="字典" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>字典</h2>
    <ul id="ImageButton" runat="server">
        <li id="BtnAdd_Li" runat="server"><asp:Image ID="BtnAdd_Img" runat="server" ImageUrl="~/admin/Images/icon16_folder.gif" />
            <asp:LinkButton ID="BtnAdd" runat="server" OnClick="BtnAdd_Click"><asp:Label ID="BtnAdd_Lbl" runat="server" Text="添加" /></asp:LinkButton></li>
        <li id="BtnQuery_Li" runat="server"><asp:Image ID="BtnQuery_Img" runat="server" ImageUrl="~/admin/Images/icon16_folder.gif" />
            <asp:LinkButton ID="BtnQuery" runat="server" OnClick="BtnQuery_Click"><asp:Label ID="BtnQuery_Lbl" runat="server" Text="查询" /></asp:LinkButton></li>
    </ul>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="SysDictId"
        OnDataBound="GridView_DataBound" OnRowDataBound="GridView1_RowDataBound">
        <Columns>
            <asp:BoundField DataField="DictName" HeaderText="字典名称" />
            <asp:BoundField DataField="DictType" HeaderText="字典标示" />
            <asp:BoundField DataField="DictOrder" HeaderText="排序" />
            <asp:BoundField DataField="IsValid" HeaderText="有效" />
            <asp:TemplateField HeaderText="修改">
                <ItemTemplate><asp:LinkButton ID="lb_Edit" runat="server" Text="修改" CommandArgument='<%# Eval("SysDictId") %>' OnCommand="lb_Edit_Command" /></ItemTemplate>
            </asp:TemplateField>
            <%-- GridView1_RowDataBound fills this cell from GridView1.Rows, which Mono leaves empty while binding; the link is also written here. --%>
            <asp:HyperLinkField HeaderText="明细" Text="查看明细" DataNavigateUrlFields="SysDictId" DataNavigateUrlFormatString="SysDictDetail.aspx?action=View&amp;guid={0}" />
        </Columns>
    </asp:GridView>
</asp:Content>
