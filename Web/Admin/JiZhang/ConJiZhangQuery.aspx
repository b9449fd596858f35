<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_JiZhang_ConJiZhangQuery" Title="收支查询" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>收支查询</h2>
    <p><asp:RadioButton ID="rb_JieYu" runat="server" GroupName="query_type" Text="收入与支出" Checked="true" />
        <asp:RadioButton ID="rb_ShouRu" runat="server" GroupName="query_type" Text="收入" />
        <asp:RadioButton ID="rb_ZhiChu" runat="server" GroupName="query_type" Text="支出" /></p>
    <p>年：<asp:DropDownList ID="ddl_year" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_year_SelectedIndexChanged" />
        月：<asp:DropDownList ID="ddl_month" runat="server" />
        <asp:LinkButton ID="lb_Date" runat="server" Text="按时间查询" OnClick="lb_Date_Click" />
        <asp:TextBox ID="txt_TimeValue" runat="server" ReadOnly="true" Width="400" /></p>
    <p>部门：<asp:DropDownList ID="ddl_deptList" runat="server" DataTextField="DeptName" DataValueField="DeptId"
        AutoPostBack="true" OnSelectedIndexChanged="ddl_deptList_SelectedIndexChanged" />
        人员：<asp:DropDownList ID="ddl_personList" runat="server" DataTextField="PerName" DataValueField="PerId" />
        <asp:LinkButton ID="lb_person" runat="server" Text="按人员查询" OnClick="lb_person_Click" />
        <asp:TextBox ID="txt_RyValue" runat="server" ReadOnly="true" Width="400" /></p>
    <p>类别：<asp:DropDownList ID="ddl_treeList" runat="server">
            <asp:ListItem Value="">--请选择--</asp:ListItem>
        </asp:DropDownList>
        <asp:LinkButton ID="lb_Category" runat="server" Text="按类别查询" OnClick="lb_Category_Click" />
        <asp:TextBox ID="txt_CategoryValue" runat="server" ReadOnly="true" Width="400" /></p>
    <p><asp:LinkButton ID="lb_Quary" runat="server" Text="组合查询" OnClick="lb_Quary_Click" />
        <asp:TextBox ID="txt_Value" runat="server" ReadOnly="true" Width="400" /></p>
</asp:Content>
