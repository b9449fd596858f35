<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_SysTest" Title="测试" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>测试</h2>
    <h3>当前用户</h3>
    <p>编号：<asp:TextBox ID="txt_userId" runat="server" /> 用户名：<asp:TextBox ID="txt_userName" runat="server" /></p>
    <p>登录密码：<asp:TextBox ID="txt_loginPwd" runat="server" /> 加密密码：<asp:TextBox ID="txt_enPwd" runat="server" /></p>
    <h3>网站参数</h3>
    <p>管理员：<asp:TextBox ID="txt_admin" runat="server" /> 管理员邮箱：<asp:TextBox ID="txt_email" runat="server" /></p>
    <p>网站域名：<asp:TextBox ID="txt_home" runat="server" /> QQ：<asp:TextBox ID="txt_qq" runat="server" /></p>
    <h3>字典查询</h3>
    <p>字典标示：<asp:TextBox ID="txt_dictType" runat="server" />（为空查询全部）
        <asp:Button ID="btn_dictQuery" runat="server" Text="查询" OnClick="btn_dictQuery_Click" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" EmptyDataText="没有找到数据">
        <Columns>
            <asp:TemplateField HeaderText="字典标示">
                <ItemTemplate><%# GetDictTypeByDictId(Eval("SysDictId").ToString()) %></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="DictDtlItem" HeaderText="字典项" />
            <asp:BoundField DataField="DictDtlValue1" HeaderText="字典值" />
            <asp:BoundField DataField="DictDtlValue2" HeaderText="字典值2" />
            <asp:BoundField DataField="DictDtlOrder" HeaderText="排序" />
        </Columns>
    </asp:GridView>
    <h3>加密解密</h3>
    <p>明文：<asp:TextBox ID="txt_enContent" runat="server" /> <asp:Button ID="btn_en" runat="server" Text="加密" OnClick="btn_en_Click" />
        <asp:Label ID="lbl_enContent" runat="server" /></p>
    <p>密文：<asp:TextBox ID="txt_dcContent" runat="server" /> <asp:Button ID="btn_dc" runat="server" Text="解密" OnClick="btn_dc_Click" />
        <asp:Label ID="lbl_dcContent" runat="server" /></p>
</asp:Content>
