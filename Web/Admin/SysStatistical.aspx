<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_SysStatistical" Title="系统统计" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>系统统计</h2>
    <p><a href="/Admin/DataExport.aspx">记账与链接的统计和导出</a></p>
</asp:Content>
