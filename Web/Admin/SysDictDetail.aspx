<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_SysDictDetail" Title="字典明细" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>字典明细</h2>
    <p>字典名称：<asp:TextBox ID="DictName" runat="server" />
        <asp:RequiredFieldValidator ID="V_DictName" runat="server" ControlToValidate="DictName" ErrorMessage="请输入字典名称" />
        <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="DictName" ErrorMessage="字典名称已经存在" /></p>
    <p>字典标示：<asp:TextBox ID="DictType" runat="server" />
        <asp:RequiredFieldValidator ID="V_DictType" runat="server" ControlToValidate="DictType" ErrorMessage="请输入字典标示" />
        <asp:CustomValidator ID="CustomValidator2" runat="server" ControlToValidate="DictType" ErrorMessage="字典标示已经存在" /></p>
    <p>排序：<asp:TextBox ID="DictOrder" runat="server" />
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="DictOrder" Type="Integer" MinimumValue="0" MaximumValue="999999" ErrorMessage="排序须为数字" />
        <asp:CheckBox ID="IsValid" runat="server" Text="有效" /></p>
    <p>描述：<asp:TextBox ID="DictDesc" runat="server" TextMode="MultiLine" />
        <asp:CustomValidator ID="CustomValidator3" runat="server" ControlToValidate="DictDesc" ErrorMessage="描述过长" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="DictDtlItem" HeaderText="字典项" />
            <asp:BoundField DataField="DictDtlValue1" HeaderText="字典值" />
            <asp:BoundField DataField="DictDtlValue2" HeaderText="字典值2" />
            <asp:BoundField DataField="DictDtlOrder" HeaderText="排序" />
            <asp:BoundField DataField="IsValid" HeaderText="有效" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="cmdReturn" runat="server" Text="返回" OnClick="cmdReturn_Click" CausesValidation="false" />
</asp:Content>
