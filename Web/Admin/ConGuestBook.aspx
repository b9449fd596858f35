<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ConGuestBook" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>留言本</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>留言本</h2>
        <p><a href="SysLogin.aspx">登录</a></p>
        <asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
            <ItemTemplate>
                <div class="guest">
                    <h4><%# Eval("g_Title") %></h4>
                    <p><%# Eval("g_Nnames") %> <%# Eval("g_CreateTime") %>
                        <%# Eval("g_QQ") %> <%# Eval("g_Photo") %> <%# Eval("g_MSN") %> <%# Eval("g_Email") %> <%# Eval("g_URL") %></p>
                    <p><%# Eval("g_Status").ToString() == "private" && !IsLogin() ? "悄悄话" : Eval("g_Content") %></p>
                    <a href="#reply" onclick="document.getElementById('hf_guestId').value='<%# Eval("g_Id") %>';">回复</a>
                    <asp:LinkButton ID="lb_del_reply" runat="server" Text="删除" CommandArgument='<%# Eval("g_Id") %>'
                        OnCommand="lb_del_reply_Command" OnClientClick="return confirm('确定删除？');" />
                    <%# IsPerent(Eval("g_Id").ToString()) ? "回复：" : "" %>
                    <asp:Repeater ID="Repeater2" runat="server">
                        <ItemTemplate>
                            <blockquote><%# Eval("g_Nnames") %>：<%# Eval("g_Status").ToString() == "private" && !IsLogin() ? "悄悄话" : Eval("g_Content") %>
                                <%# Eval("g_CreateTime") %>
                                <asp:LinkButton ID="lb_del_reply" runat="server" Text="删除" CommandArgument='<%# Eval("g_Id") %>'
                                    OnCommand="lb_del_reply_Command" OnClientClick="return confirm('确定删除？');" /></blockquote>
                        </ItemTemplate>
                    </asp:Repeater>
                </div>
            </ItemTemplate>
        </asp:Repeater>
        <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="5" OnPageChanged="AspNetPager1_PageChanged" />
        <h3 id="reply">留言</h3>
        <asp:HiddenField ID="hf_guestId" runat="server" />
        <p>姓名：<asp:TextBox ID="txt_names" runat="server" /></p>
        <p>标题：<asp:TextBox ID="txt_title" runat="server" /></p>
        <p>内容：<asp:TextBox ID="txt_content" runat="server" TextMode="MultiLine" /></p>
        <p>邮箱：<asp:TextBox ID="txt_email" runat="server" /> 主页：<asp:TextBox ID="txt_url" runat="server" /></p>
        <p><asp:RadioButtonList ID="rb_CallAll" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="qq" Selected="True">QQ</asp:ListItem>
            <asp:ListItem Value="photo">电话</asp:ListItem>
            <asp:ListItem Value="msn">MSN</asp:ListItem>
        </asp:RadioButtonList>
        <asp:TextBox ID="txt_CallAll" runat="server" /> <asp:CheckBox ID="cb_qqh" runat="server" Text="悄悄话" /></p>
        <asp:Button ID="bt_guest" runat="server" Text="留言" OnClick="bt_guest_Click"
            OnClientClick="document.getElementById('hf_guestId').value='';" />
        <asp:Button ID="bt_guestReply" runat="server" Text="回复" OnClick="bt_guest_Click" />
    </form>
</body>
</html>
