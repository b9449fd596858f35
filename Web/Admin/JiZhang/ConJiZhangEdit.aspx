<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_JiZhang_ConJiZhangEdit" Title="记账编辑" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">var selectMany = <%= selectMany ? "true" : "false" %>;</script>
    <h2>记账</h2>
    <p>类型：<asp:RadioButtonList ID="rbl_type_list" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"
        DataTextField="c_name" DataValueField="c_id" AutoPostBack="true" OnSelectedIndexChanged="rbl_type_list_SelectedIndexChanged" /></p>
    <asp:TreeView ID="TreeView1" runat="server" ShowCheckBoxes="All" ExpandDepth="-1" />
    <p>类别：<asp:Label ID="CategoryId_Display" runat="server" />
        <asp:HiddenField ID="CategoryId" runat="server" />
        <asp:Button ID="bt_save" runat="server" Text="选定类别" OnClick="bt_save_Click" /></p>
    <asp:HiddenField ID="RemarkId" runat="server" />
    <p>部门：<asp:DropDownList ID="ddl_deptList" runat="server" DataTextField="DeptName" DataValueField="DeptId"
        AutoPostBack="true" OnSelectedIndexChanged="ddl_deptList_SelectedIndexChanged" />
        人员：<asp:DropDownList ID="ddl_personList" runat="server" DataTextField="PerName" DataValueField="PerId">
            <asp:ListItem Value="0">----请选择----</asp:ListItem>
        </asp:DropDownList></p>
    <p>日期：<input type="text" id="txt_Date" runat="server" /></p>
    <p>年份：<asp:TextBox ID="txt_year" runat="server" AutoPostBack="true" OnTextChanged="txt_year_TextChanged" />
        月份：<asp:TextBox ID="txt_month" runat="server" /></p>
    <p>金额：<asp:TextBox ID="txt_money" runat="server" />
        <asp:RadioButton ID="rb_ShouRu" runat="server" GroupName="jz_type" Text="收入" />
        <asp:RadioButton ID="rb_ZhiChu" runat="server" GroupName="jz_type" Text="支出" Checked="true" /></p>
    <p>消费方式：<asp:RadioButton ID="rb_xiaofeifs1" runat="server" GroupName="xiaofeifs" Text="本地" Checked="true" />
        <asp:RadioButton ID="rb_xiaofeifs2" runat="server" GroupName="xiaofeifs" Text="网上" /></p>
    <p>支付方式：<asp:RadioButton ID="rb_zhifufs1" runat="server" GroupName="zhifufs" Text="现金" Checked="true" />
        <asp:RadioButton ID="rb_zhifufs2" runat="server" GroupName="zhifufs" Text="刷卡" /></p>
    <p>地点：<asp:TextBox ID="txt_address" runat="server" /></p>
    <p>录入人：<asp:TextBox ID="txt_inputBy" runat="server" ReadOnly="true" /></p>
    <p>说明：<asp:TextBox ID="txt_content" runat="server" TextMode="MultiLine" /></p>
    <p><asp:CheckBox ID="chkAddContinue" runat="server" Text="保存后继续添加" />
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" /></p>
</asp:Content>
