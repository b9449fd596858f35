<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_SysDictEdit" Title="字典编辑" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function dictBox(name) {
            var all = document.getElementsByTagName("input");
            for (var k = 0; k < all.length; k++) {
                if (all[k].id.slice(-name.length - 1) == "_" + name) return all[k];
            }
            return null;
        }
        function validRepeat(prefix, i, label) {
            var box = dictBox(prefix + i);
            if (box == null || box.value == "") return true;
            for (var j = 1; dictBox(prefix + j) != null; j++) {
                if (j != i && dictBox(prefix + j).value == box.value) {
                    alert(label + "“" + box.value + "”重复，请重新输入！");
                    return false;
                }
            }
            return true;
        }
        function validDictItemByValue(i) { return validRepeat("DictItem_", i, "字典项"); }
        function validDictValueByValue(i) { return validRepeat("DictItemValue_", i, "字典值"); }
    </script>
    <h2>字典编辑</h2>
    <p>字典名称：<asp:TextBox ID="DictName" runat="server" MaxLength="50" />
        <asp:RequiredFieldValidator ID="V_DictName" runat="server" ControlToValidate="DictName" ErrorMessage="请输入字典名称" />
        <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="DictName" ErrorMessage="字典名称已经存在" /></p>
    <p>字典标示：<asp:TextBox ID="DictType" runat="server" MaxLength="50" />
        <asp:RequiredFieldValidator ID="V_DictType" runat="server" ControlToValidate="DictType" ErrorMessage="请输入字典标示" />
        <asp:CustomValidator ID="CustomValidator2" runat="server" ControlToValidate="DictType" ErrorMessage="字典标示已经存在" /></p>
    <p>排序：<asp:TextBox ID="DictOrder" runat="server" MaxLength="6" />
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="DictOrder" Type="Integer" MinimumValue="0" MaximumValue="999999" ErrorMessage="排序须为数字" />
        <asp:CheckBox ID="IsValid" runat="server" Text="有效" /></p>
    <p>描述：<asp:TextBox ID="DictDesc" runat="server" TextMode="MultiLine" />
        <asp:CustomValidator ID="CustomValidator3" runat="server" ControlToValidate="DictDesc" ErrorMessage="描述过长" /></p>
    <asp:Table ID="DictTable" runat="server" BorderWidth="1" GridLines="Both">
        <asp:TableHeaderRow ID="TableHeaderRow1" runat="server">
            <asp:TableHeaderCell ID="TableHeaderCell1" runat="server">序号</asp:TableHeaderCell>
            <asp:TableHeaderCell ID="TableHeaderCell2" runat="server">字典项</asp:TableHeaderCell>
            <asp:TableHeaderCell ID="TableHeaderCell3" runat="server">字典值</asp:TableHeaderCell>
            <asp:TableHeaderCell ID="TableHeaderCell4" runat="server">字典值2</asp:TableHeaderCell>
            <asp:TableHeaderCell ID="TableHeaderCell6" runat="server">排序</asp:TableHeaderCell>
            <asp:TableHeaderCell ID="TableHeaderCell7" runat="server">有效</asp:TableHeaderCell>
        </asp:TableHeaderRow>
    </asp:Table>
    <p><asp:Button ID="btnAddRow" runat="server" Text="添加行" OnClick="btnAddRow_Click" CausesValidation="false" />
        <asp:Button ID="btnDeleteRow" runat="server" Text="删除行" OnClick="btnDeleteRow_Click" CausesValidation="false" /></p>
    <p><asp:CheckBox ID="chkAddContinue" runat="server" Text="保存后继续添加" />
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="取消" OnClick="btnReturn_Click" CausesValidation="false" />
        <asp:Button ID="cmdReturn" runat="server" Text="返回列表" OnClick="cmdReturn_Click" CausesValidation="false" /></p>
</asp:Content>
