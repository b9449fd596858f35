<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_Links_ConListEdit" Title="链接编辑" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">var selectMany = <%= selectMany ? "true" : "false" %>;</script>
    <h2>链接编辑</h2>
    <p>名称：<asp:TextBox ID="txt_LinkName" runat="server" /></p>
    <p>地址：<asp:TextBox ID="txtUrl" runat="server" /></p>
    <p>图片：<asp:TextBox ID="txtImage" runat="server" /></p>
    <p>打开方式：<asp:RadioButtonList ID="rb_list_target" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="_blank" Selected="True">新窗口</asp:ListItem>
            <asp:ListItem Value="_self">本窗口</asp:ListItem>
        </asp:RadioButtonList></p>
    <asp:TreeView ID="TreeView1" runat="server" ShowCheckBoxes="All" ExpandDepth="-1" />
    <p>类别：<asp:Label ID="CategoryId_Display" runat="server" />
        <asp:HiddenField ID="CategoryId" runat="server" />
        <asp:Button ID="bt_save" runat="server" Text="选定类别" OnClick="bt_save_Click" /></p>
    <p>状态：<asp:RadioButtonList ID="rdIspublic" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"
            AutoPostBack="true" OnSelectedIndexChanged="rdIspublic_SelectedIndexChanged">
            <asp:ListItem Value="1" Selected="True">公开</asp:ListItem>
            <asp:ListItem Value="0">私有</asp:ListItem>
        </asp:RadioButtonList>
        密码：<asp:TextBox ID="txt_password" runat="server" /></p>
    <p>描述：<asp:TextBox ID="txt_desc" runat="server" TextMode="MultiLine" /></p>
    <p>备注：<asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" /></p>
    <p>录入人：<asp:TextBox ID="txt_lrry" runat="server" ReadOnly="true" />
        时间：<asp:TextBox ID="txtLrTime" runat="server" /></p>
    <p><asp:CheckBox ID="chkAddContinue" runat="server" Text="保存后继续添加" />
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" /></p>
</asp:Content>
