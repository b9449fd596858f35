<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_JiZhang_ConJiZhangList" Title="记账列表" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>记账列表</h2>
    <p>年：<asp:TextBox ID="txt_year" runat="server" /> 月：<asp:TextBox ID="txt_month" runat="server" />
        类别：<asp:DropDownList ID="ddl_category" runat="server" /></p>
    <p>部门：<asp:DropDownList ID="ddl_deptList" runat="server" DataTextField="DeptName" DataValueField="DeptId"
        AutoPostBack="true" OnSelectedIndexChanged="ddl_deptList_SelectedIndexChanged" />
        人员：<asp:DropDownList ID="ddl_personList" runat="server" DataTextField="PerName" DataValueField="PerId" />
        <asp:RadioButton ID="rb_QueryAll" runat="server" GroupName="jz_type" Text="全部" Checked="true" />
        <asp:RadioButton ID="rb_QueryShouru" runat="server" GroupName="jz_type" Text="收入" />
        <asp:RadioButton ID="rb_QueryZhichu" runat="server" GroupName="jz_type" Text="支出" /></p>
    <p><asp:Button ID="btn_search" runat="server" Text="搜索" OnClick="btn_search_Click" />
        <asp:Button ID="bt_Query" runat="server" Text="查询" OnClick="bt_Query_Click" />
        <asp:Button ID="BtnAdd" runat="server" Text="记一笔" OnClick="BtnAdd_Click" />
        <asp:Button ID="BtnStaticImg" runat="server" Text="收支查询" OnClick="BtnStaticImg_Click" />
        <asp:Button ID="BtnStatic" runat="server" Text="收支统计" OnClick="BtnStatic_Click" /></p>
    <table border="1">
        <tr><th>日期</th><th>类型</th><th>金额</th><th>类别</th><th>相关人员</th><th>录入人</th><th>说明</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("jz_Date", "{0:yyyy-MM-dd}") %></td>
                    <td><%# Eval("jz_Type").ToString() == "1" ? "收入" : "支出" %></td>
                    <td><%# Eval("jz_Money") %></td>
                    <td><%# GetCategoryName(Eval("CategoryId").ToString()) %></td>
                    <td><%# GetPersonName(Eval("personId").ToString()) %></td>
                    <td><%# GetAccountName(Eval("InputBy").ToString()) %></td>
                    <td><%# Eval("jz_Desc") %></td>
                    <td><asp:LinkButton ID="lb_Query" runat="server" Text="查看" CommandArgument='<%# Eval("jz_id") %>' OnCommand="lb_Query_Command" />
                        <asp:LinkButton ID="LBEdit" runat="server" Text="编辑" CommandArgument='<%# Eval("jz_id") %>' OnCommand="LBEdit_Command" />
                        <asp:LinkButton ID="LBDel" runat="server" Text="删除" CommandArgument='<%# Eval("jz_id") %>' OnCommand="LBDel_Command"
                            OnClientClick="return confirm('确定删除吗？');" /></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</asp:Content>
