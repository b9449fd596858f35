<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_Remarks_RemarkEdit" Title="备忘编辑" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>备忘编辑</h2>
    <p>标题：<asp:TextBox ID="txt_RemarkTitle" runat="server" /></p>
    <p>时间：<input type="text" id="txtTimeFs" runat="server" /></p>
    <p>类别：<asp:DropDownList ID="ddl_RemarkCategory" runat="server" DataTextField="c_name" DataValueField="c_id" /></p>
    <p>地点：<asp:TextBox ID="txt_RemarkAddress" runat="server" /></p>
    <p>部门：<asp:DropDownList ID="ddl_deptList" runat="server" DataTextField="DeptName" DataValueField="DeptId"
            AutoPostBack="true" OnSelectedIndexChanged="ddl_deptList_SelectedIndexChanged" />
        人员：<asp:DropDownList ID="ddl_personList" runat="server" DataTextField="PerName" DataValueField="PerId">
            <asp:ListItem Value="0">----请选择----</asp:ListItem>
        </asp:DropDownList></p>
    <p>完成：<asp:RadioButton ID="rdIsSuc0" runat="server" GroupName="suc" Text="未完成" Checked="true"
            AutoPostBack="true" OnCheckedChanged="rdIsSuc0_CheckedChanged" />
        <asp:RadioButton ID="rdIsSuc1" runat="server" GroupName="suc" Text="已完成"
            AutoPostBack="true" OnCheckedChanged="rdIsSuc1_CheckedChanged" />
        完成时间：<input type="text" id="txtTimeWc" runat="server" /></p>
    <p>状态：<asp:RadioButton ID="rdIspublic1" runat="server" GroupName="pub" Text="公开" Checked="true"
            AutoPostBack="true" OnCheckedChanged="rdIspublic1_CheckedChanged" />
        <asp:RadioButton ID="rdIspublic0" runat="server" GroupName="pub" Text="草稿"
            AutoPostBack="true" OnCheckedChanged="rdIspublic0_CheckedChanged" />
        密码：<asp:TextBox ID="txt_password" runat="server" Enabled="false" /></p>
    <p>内容：<asp:TextBox ID="txt_detail" runat="server" TextMode="MultiLine" /></p>
    <p>录入人：<asp:TextBox ID="txt_lrry" runat="server" ReadOnly="true" /></p>
    <p><asp:CheckBox ID="chkAddContinue" runat="server" Text="保存后继续添加" />
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" /></p>
</asp:Content>
