<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_ConCategory" Title="分类" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">var selectMany = <%= selectMany ? "true" : "false" %>;</script>
    <h2>分类</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <ul id="ImageButton" runat="server">
                <li id="BtnAdd_Li" runat="server"><asp:Image ID="BtnAdd_Img" runat="server" ImageUrl="~/admin/Images/icon16_folder.gif" />
                    <asp:LinkButton ID="BtnAdd" runat="server" OnClick="bt_save_Click"><asp:Label ID="BtnAdd_Lbl" runat="server" Text="添加" /></asp:LinkButton></li>
                <li id="BtnEdit_Li" runat="server"><asp:Image ID="BtnEdit_Img" runat="server" ImageUrl="~/admin/Images/icon16_folder.gif" />
                    <asp:LinkButton ID="BtnEdit" runat="server" OnClick="BtnEdit_Click"><asp:Label ID="BtnEdit_Lbl" runat="server" Text="修改" /></asp:LinkButton></li>
                <li id="BtnDelete_Li" runat="server"><asp:Image ID="BtnDelete_Img" runat="server" ImageUrl="~/admin/Images/icon16_folder.gif" />
                    <asp:LinkButton ID="BtnDelete" runat="server" OnClick="BtnDel_Click"><asp:Label ID="BtnDelete_Lbl" runat="server" Text="删除" /></asp:LinkButton></li>
            </ul>
            <p>分类名称：<asp:TextBox ID="txt_cname" runat="server" />（勾选上级分类后添加；不勾选则添加为根分类）</p>
            <asp:TreeView ID="TreeView1" runat="server" ShowCheckBoxes="All" ShowLines="true" />
            <div id="ddlShow" runat="server">分类列表：<asp:DropDownList ID="ddl_treeList" runat="server" /></div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
