<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_DataExport" Title="数据导出" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>数据导出</h2>
    <p>记账：结余 <asp:Label ID="lbl_JieYu" runat="server" /> 收入 <asp:Label ID="lbl_ShouRu" runat="server" />
        支出 <asp:Label ID="lbl_ZhiChu" runat="server" />
        <asp:Button ID="ib_jz_export" runat="server" Text="导出记账" CommandArgument="jz" OnCommand="ib_jz_export_Command" /></p>
    <p>链接：公开 <asp:Label ID="lbl_public" runat="server" /> 私有 <asp:Label ID="lbl_private" runat="server" />
        全部 <asp:Label ID="lbl_all" runat="server" />
        <asp:Button ID="ib_link_export" runat="server" Text="导出链接" CommandArgument="link" OnCommand="ib_jz_export_Command" /></p>
</asp:Content>
