<%@ Page Language="C#" MasterPageFile="~/Admin/admin.Master" AutoEventWireup="true" Inherits="Admin_JiZhang_ConJiZhangStatistics" Title="收支统计" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>收支统计</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <p>年份：<asp:DropDownList ID="ddl_year" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_year_SelectedIndexChanged" />
                <asp:HiddenField ID="hf_year" runat="server" Value="0" />
                <asp:HiddenField ID="hf_month" runat="server" Value="0" /></p>
            <p>
                <asp:LinkButton ID="lb_January" runat="server" Text="一月" OnClick="lb_January_Click" />
                <asp:LinkButton ID="lb_February" runat="server" Text="二月" OnClick="lb_February_Click" />
                <asp:LinkButton ID="lb_March" runat="server" Text="三月" OnClick="lb_March_Click" />
                <asp:LinkButton ID="lb_April" runat="server" Text="四月" OnClick="lb_April_Click" />
                <asp:LinkButton ID="lb_May" runat="server" Text="五月" OnClick="lb_May_Click" />
                <asp:LinkButton ID="lb_June" runat="server" Text="六月" OnClick="lb_June_Click" />
                <asp:LinkButton ID="lb_July" runat="server" Text="七月" OnClick="lb_July_Click" />
                <asp:LinkButton ID="lb_August" runat="server" Text="八月" OnClick="lb_August_Click" />
                <asp:LinkButton ID="lb_September" runat="server" Text="九月" OnClick="lb_September_Click" />
                <asp:LinkButton ID="lb_October" runat="server" Text="十月" OnClick="lb_October_Click" />
                <asp:LinkButton ID="lb_November" runat="server" Text="十一月" OnClick="lb_November_Click" />
                <asp:LinkButton ID="lb_December" runat="server" Text="十二月" OnClick="lb_December_Click" />
            </p>
            <div id="div_heJiZhiChuShouRu" runat="server" visible="false">
                合计：<asp:Label ID="lbl_hj" runat="server" />
                收入：<asp:Label ID="lbl_sr" runat="server" />
                支出：<asp:Label ID="lbl_zc" runat="server" />
            </div>
            <div id="div_btnTrue" runat="server" visible="false">
                <asp:Label ID="lbl_msg" runat="server" />
                <asp:Button ID="btn_cal" runat="server" Text="计算" OnClick="btn_cal_Click" />
            </div>
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
                OnPageIndexChanging="GridView1_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="jz_Date" HeaderText="日期" DataFormatString="{0:yyyy-MM-dd}" />
                    <asp:TemplateField HeaderText="类型"><ItemTemplate><%# Eval("jz_Type").ToString() == "1" ? "收入" : "支出" %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="jz_Money" HeaderText="金额" />
                    <asp:TemplateField HeaderText="类别"><ItemTemplate><%# GetCategoryName(Eval("CategoryId").ToString()) %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="相关人员"><ItemTemplate><%# GetPersonName(Eval("personId").ToString()) %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="jz_Desc" HeaderText="说明" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
