<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_PwdMsg_ConPwdList" Title="密码列表" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>密码列表</h2>
    <p>编号：<asp:DropDownList ID="DropDownList1" runat="server">
            <asp:ListItem Value="=">等于</asp:ListItem>
            <asp:ListItem Value="&gt;">大于</asp:ListItem>
            <asp:ListItem Value="&lt;">小于</asp:ListItem>
            <asp:ListItem Value="&gt;=">不小于</asp:ListItem>
            <asp:ListItem Value="&lt;=">不大于</asp:ListItem>
        </asp:DropDownList><asp:TextBox ID="tb_orderid" runat="server" />
        标题：<asp:TextBox ID="txt_title" runat="server" />
        说明：<asp:TextBox ID="txt_detail" runat="server" />
        类别：<asp:DropDownList ID="ddl_category" runat="server" DataTextField="c_name" DataValueField="c_id" />
        <asp:Button ID="btn_search" runat="server" Text="查询" OnClick="btn_search_Click" />
        <asp:Button ID="btn_all" runat="server" Text="全部" OnClick="btn_all_Click" />
        <asp:Button ID="BtnAdd" runat="server" Text="添加" OnClick="BtnAdd_Click" /></p>
    <table border="1">
        <tr><th>编号</th><th>标题</th><th>说明</th><th>类别</th><th>录入时间</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("pw_Id") %></td>
                    <td><%# Eval("pw_Title") %></td>
                    <td><%# Eval("pw_Detail") %></td>
                    <td><%# StrHelper.GetCategoryNameById(Convert.ToInt32(Eval("CategoryId"))) %></td>
                    <td><%# Eval("pw_inputTime") %></td>
                    <td><asp:LinkButton ID="lb_Query" runat="server" Text="查看" CommandArgument='<%# Eval("pw_Id") %>' OnCommand="lb_Query_Command" />
                        <asp:LinkButton ID="LBEdit" runat="server" Text="编辑" CommandArgument='<%# Eval("pw_Id") %>' OnCommand="LBEdit_Command" />
                        <asp:LinkButton ID="LBDel" runat="server" Text="删除" CommandArgument='<%# Eval("pw_Id") %>' OnCommand="LBDel_Command"
                            OnClientClick="return confirm('确定删除？');" /></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</asp:Content>
