<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_PwdMsg_ConPwdEdit" Title="密码编辑" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">var selectMany = <%= selectMany ? "true" : "false" %>;</script>
    <h2>密码编辑</h2>
    <p>标题：<asp:TextBox ID="txt_name" runat="server" /></p>
    <p>说明：<asp:TextBox ID="txt_desc" runat="server" TextMode="MultiLine" /></p>
    <p>密码：<asp:TextBox ID="txt_pwd" runat="server" />
        <asp:HiddenField ID="hf_pwd" runat="server" />
        <asp:HiddenField ID="hf_isSave" runat="server" /></p>
    <p>加密密码：<asp:TextBox ID="txt_EcodePwd" runat="server" TextMode="Password" />
        <asp:Button ID="bt_encodeShow" runat="server" Text="显示加密" OnClick="bt_encodeShow_Click" /></p>
    <asp:TreeView ID="TreeView1" runat="server" ShowCheckBoxes="All" ExpandDepth="-1" />
    <p>类别：<asp:TextBox ID="txt_c_name" runat="server" ReadOnly="true" />
        <asp:HiddenField ID="hf_categoryId" runat="server" />
        <asp:Button ID="bt_save" runat="server" Text="选定类别" OnClick="bt_save_Click" /></p>
    <p>录入时间：<asp:TextBox ID="txt_date" runat="server" /></p>
    <p><asp:CheckBox ID="chkAddContinue" runat="server" Text="保存后继续添加" />
        <asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" />
        <asp:Button ID="BtnReturn" runat="server" Text="返回" OnClick="BtnReturn_Click" /></p>
</asp:Content>
