<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_Links_ConLinksLists" Title="所有链接" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>链接</h2>
    <asp:Menu ID="menu_main" runat="server" Orientation="Horizontal" OnMenuItemClick="menu_main_MenuItemClick">
        <Items>
            <asp:MenuItem Value="0" Text="公开链接" />
            <asp:MenuItem Value="1" Text="私有链接" />
            <asp:MenuItem Value="2" Text="所有链接" />
            <asp:MenuItem Value="3" Text="链接管理" />
        </Items>
    </asp:Menu>
    <asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
        <asp:View ID="View1" runat="server">
            <h3>公开链接</h3>
            <ul><asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate><li><a href='<%# Eval("link_url") %>' target='<%# Eval("link_target") %>'><%# Eval("link_name") %></a> <%# Eval("link_description") %></li></ItemTemplate>
            </asp:Repeater></ul>
            <webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
        </asp:View>
        <asp:View ID="View2" runat="server">
            <h3>私有链接</h3>
            <ul><asp:Repeater ID="Repeater2" runat="server">
                <ItemTemplate><li><a href='<%# Eval("link_url") %>' target='<%# Eval("link_target") %>'><%# Eval("link_name") %></a> <%# Eval("link_description") %></li></ItemTemplate>
            </asp:Repeater></ul>
            <webdiyer:AspNetPager ID="AspNetPager2" runat="server" OnPageChanged="AspNetPager2_PageChanged" />
        </asp:View>
        <asp:View ID="View3" runat="server">
            <h3>所有链接</h3>
            <ul><asp:Repeater ID="Repeater3" runat="server">
                <ItemTemplate><li><a href='<%# Eval("link_url") %>' target='<%# Eval("link_target") %>'><%# Eval("link_name") %></a> <%# Eval("link_description") %></li></ItemTemplate>
            </asp:Repeater></ul>
            <webdiyer:AspNetPager ID="AspNetPager3" runat="server" OnPageChanged="AspNetPager3_PageChanged" />
        </asp:View>
    </asp:MultiView>
</asp:Content>
