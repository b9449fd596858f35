/*
 * Drives the bookkeeping pages under /Admin/JiZhang and /Admin/DataExport.aspx through a Browser
 * against the running site. It checks the ConJiZhang rows and totals those pages read and write,
 * using site.Sql. Entry inserts rows straight into the database, and Rows and RowLink scrape the
 * list page's repeater. Each test posts forms or postback targets and compares alerts, field
 * values and stored rows. As the assertions show, site.Sql joins a row's columns with "|" and puts
 * separate statements' results on separate lines. All tests share one site and database through
 * the "site" collection, so each uses its own years and descriptions.
 */
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests;

[Collection("site")]
public class BookkeepingTests
{
    private const string Edit = "/Admin/JiZhang/ConJiZhangEdit.aspx";
    private const string List = "/Admin/JiZhang/ConJiZhangList.aspx";
    private readonly SiteFixture site;

    public BookkeepingTests(SiteFixture site)
    {
        this.site = site;
    }

    /// <summary>Stores an entry (expense amounts negative) and returns its id.</summary>
    private string Entry(int type, decimal money, string desc, int year, int month, int category = 5, int inputBy = 1, int person = 1)
    {
        // jz_Date is always the 5th of the given month, with jz_xf_Type 0 and jz_xf_XFFS 1. The
        // trailing last_insert_rowid() in the same batch makes site.Sql return the new jz_id.
        return site.Sql("insert into ConJiZhang(jz_Type,jz_Money,jz_Desc,jz_Date,jz_Year,jz_Month,jz_xf_Type,jz_xf_XFFS,CategoryId,InputBy,personId) " +
            $"values ({type},{money},'{desc}','{year}-{month:00}-05',{year},{month},0,1,{category},{inputBy},{person}); select last_insert_rowid();");
    }

    /// <summary>The descriptions of the list's rows, in order.</summary>
    private static List<string> Rows(Browser b)
    {
        // A description cell is recognised by the view link (lb_Query) in the cell after it, so
        // only data rows match, in page order.
        return Regex.Matches(b.Html, @"<td>([^<]*)</td>\s*<td><a id=""\w+_lb_Query").Select(m => m.Groups[1].Value).ToList();
    }

    /// <summary>The repeater row link of the row showing this description.</summary>
    private static string RowLink(Browser b, string desc, string link)
    {
        // Example: a row in container ctl03 gives "Repeater1$ctl03$LBDel". desc goes into the
        // pattern unescaped, and a desc that matches no row leaves the container part empty.
        return "Repeater1$" + Regex.Match(b.Html, "<td>" + desc + @"</td>\s*<td><a id=""\w+_Repeater1_(ctl\d+)_").Groups[1].Value + "$" + link;
    }

    [Theory]
    [InlineData("1", "工资", "-12.5", "1|12.5", true)]
    [InlineData("2", "餐饮", "12.5", "0|-12.5", false)]
    public void AddEntryStoresSignedAmountAndDateParts(string type, string category, string money, string stored, bool addContinue)
    {
        string desc = "新增" + type;
        var b = site.Admin(Edit + "?action=Add");
        if (type == "1")
        {
            // Choosing income (1) posts back first, so the page offers the tree whose root is 收入.
            b.Post(new() { ["rbl_type_list"] = "1" }, target: "rbl_type_list");
        }
        string root = type == "1" ? "收入" : "支出";
        // Saving with a root node selected is refused with an alert. Picking the leaf category
        // then fills CategoryId_Display.
        b.Post(new() { [b.Node(root)] = "on" }, button: "bt_save");
        Assert.Equal(new[] { "不允许选择根节点！" }, b.Alerts);
        b.Post(new() { [b.Node(category)] = "on" }, button: "bt_save");
        Assert.Equal(category, b.Label("CategoryId_Display"));
        b.Post(new() { ["ddl_deptList"] = "1" }, target: "ddl_deptList");
        // Targeting txt_year makes the page replace the typed "x" with the year and month taken
        // from txt_Date, here 2050 and 3.
        b.Post(new() { ["ddl_personList"] = "1", ["txt_Date"] = "2050-03-15", ["txt_year"] = "x" }, target: "txt_year");
        Assert.Equal(("2050", "3"), (b.Value("txt_year"), b.Value("txt_month")));
        b.Post(new() { ["txt_money"] = money, ["txt_content"] = desc, ["txt_address"] = "食堂", ["jz_type"] = type == "1" ? "rb_ShouRu" : "rb_ZhiChu",
            ["xiaofeifs"] = "rb_xiaofeifs2", ["zhifufs"] = "rb_zhifufs2", ["chkAddContinue"] = addContinue ? "on" : null }, button: "btnSave");

        // The sign follows the entry type, not the typed sign. Income "-12.5" stores jz_Type 1
        // with 12.5, and expense "12.5" stores 0 with -12.5. rb_xiaofeifs2 stores XFFS 1,
        // rb_zhifufs2 stores xf_Type 0, and InputBy is the logged-in admin's 1.
        Assert.Equal(stored + "|2050|3|2050-03-15 00:00:00|1|0|食堂|1|1",
            site.Sql($"select jz_Type,jz_Money,jz_Year,jz_Month,jz_Date,jz_xf_XFFS,jz_xf_Type,jz_xf_Address,InputBy,personId from ConJiZhang where jz_Desc='{desc}'"));
        Assert.Equal(site.Sql("select c_id from ConCategory where c_name='" + category + "'"), site.Sql($"select CategoryId from ConJiZhang where jz_Desc='{desc}'"));
        if (addContinue)
        {
            // With add-continue ticked, the page reopens in Add mode with the flag in the query,
            // clears the form and keeps the box ticked.
            Assert.EndsWith("ConJiZhangEdit.aspx?action=Add&chkAddContinue=True", b.Url);
            Assert.Equal(("", "", "", "on"), (b.Value("txt_Date"), b.Value("txt_money"), b.Value("CategoryId"), b.Value("chkAddContinue")));
        }
        else
        {
            Assert.EndsWith(List, b.Url);
        }
    }

    [Fact]
    public void SaveWithMissingInputsJoinsTheMessages()
    {
        string count = site.Sql("select count(*) from ConJiZhang");
        var b = site.Admin(Edit + "?action=Add");
        b.Post(button: "btnSave");
        // All missing inputs are reported together in one alert, in a fixed order. Supplying the
        // date and money drops only those two messages, and no row is inserted.
        Assert.Equal(new[] { "请输入日期！请点击年份输入框！请选择相关人员！请选择类别！请输入金额！请输入说明！" }, b.Alerts);

        b.Post(new() { ["txt_Date"] = "2050-04-01", ["txt_money"] = "5" }, button: "btnSave");
        Assert.Equal(new[] { "请点击年份输入框！请选择相关人员！请选择类别！请输入说明！" }, b.Alerts);
        Assert.Equal(count, site.Sql("select count(*) from ConJiZhang"));
    }

    [Fact]
    public void ModifyShowsStoredValuesAndUpdatesTheRow()
    {
        string id = Entry(0, -20, "改前", 2050, 6);
        // Stored XFFS 0 must load as rb_xiaofeifs1, and Entry's jz_xf_Type 0 as rb_zhifufs2.
        site.Sql("update ConJiZhang set jz_xf_XFFS=0 where jz_id=" + id);
        var b = site.Admin(Edit + "?action=Modify&guid=" + id);
        Assert.Equal(("-20", "改前", "2050", "6", "5", "1"),
            (b.Value("txt_money"), b.Value("txt_content"), b.Value("txt_year"), b.Value("txt_month"), b.Value("CategoryId"), b.Value("ddl_personList")));
        Assert.Equal("餐饮", b.Label("CategoryId_Display"));
        Assert.Equal(("rb_ZhiChu", "rb_xiaofeifs1", "rb_zhifufs2"), (b.Value("jz_type"), b.Value("xiaofeifs"), b.Value("zhifufs")));

        b.Post(new() { ["txt_money"] = "25", ["jz_type"] = "rb_ShouRu", ["txt_content"] = "改后", ["txt_Date"] = "2050-07-02" }, button: "btnSave");
        Assert.EndsWith(List, b.Url);
        // The stored year and month follow the new date (month 7), not the 6 still in txt_month.
        // The radios left as loaded keep both xf columns at 0.
        Assert.Equal("1|25|改后|2050|7|0|0", site.Sql("select jz_Type,jz_Money,jz_Desc,jz_Year,jz_Month,jz_xf_Type,jz_xf_XFFS from ConJiZhang where jz_id=" + id));
    }

    [Fact]
    public void ListFiltersPagesDeletesAndViews()
    {
        site.Sql("insert into SysPersonnel(PerId,DeptId,PerName) values (9101,1,'列表乙');");
        for (int i = 1; i <= 9; i++)
        {
            // These eleven rows are the newest in the shared table, so they fill the first page of
            // ten, newest first, and 页1 starts page 2.
            Entry(0, -i, "页" + i, 2051, 2);
        }
        Entry(1, 300, "列表收", 2051, 1, category: 4);
        Entry(0, -30, "列表支", 2051, 1, person: 9101);
        var b = site.Admin(List);
        Assert.Equal(new[] { "列表支", "列表收", "页9", "页8", "页7", "页6", "页5", "页4", "页3", "页2" }, Rows(b));
        // Posts the pager with argument 2, as its page links do.
        b.Post(target: "AspNetPager1", argument: "2");
        Assert.Equal("页1", Rows(b)[0]);

        b.Post(new() { ["txt_year"] = "2051", ["txt_month"] = "1" }, button: "btn_search");
        Assert.Equal(new[] { "列表支", "列表收" }, Rows(b));
        b.Post(new() { ["jz_type"] = "rb_QueryShouru" }, button: "btn_search");
        Assert.Equal(new[] { "列表收" }, Rows(b));
        b.Post(new() { ["jz_type"] = "rb_QueryAll", ["ddl_category"] = "5" }, button: "bt_Query");
        Assert.Equal(new[] { "列表支" }, Rows(b));
        // Category 0 and an empty month lift those filters while year 2051 stays. Choosing
        // department 1 posts back to load its people.
        b.Post(new() { ["ddl_category"] = "0", ["txt_month"] = "", ["ddl_deptList"] = "1" }, target: "ddl_deptList");
        b.Post(new() { ["ddl_personList"] = "9101" }, button: "btn_search");
        Assert.Equal(new[] { "列表支" }, Rows(b));
        Assert.Contains("<td>列表乙</td>", b.Html);

        string id = site.Sql("select jz_id from ConJiZhang where jz_Desc='列表支'");
        b.Post(target: RowLink(b, "列表支", "lb_Query"));
        // The view link answers with a script that opens the detail page for this jz_id. Delete
        // then alerts and removes the row.
        Assert.Contains("showModalDialog('ConJiZhangDetail.aspx?jzId=" + id + "'", b.Html);
        b.Post(target: RowLink(b, "列表支", "LBDel"));
        Assert.Equal(new[] { "删除成功" }, b.Alerts);
        Assert.Empty(Rows(b));
        Assert.Equal("0", site.Sql("select count(*) from ConJiZhang where jz_id=" + id));
    }

    [Fact]
    public void NonAdminListsOnlyOwnEntries()
    {
        site.AddAccount("jz_clerk", 3);
        string clerk = site.Sql("select SysAccountId from SysAccount where AccountName='jz_clerk'");
        // Only the entry whose InputBy is the clerk's own SysAccountId is listed; the admin's
        // entry in the same month is hidden.
        Entry(0, -3, "职员的", 2051, 5, category: 9999, inputBy: int.Parse(clerk));
        Entry(0, -4, "管理员的", 2051, 5);
        var b = new Browser(site.BaseUrl);
        b.Login("jz_clerk");
        b.Get(List);
        Assert.Equal(new[] { "职员的" }, Rows(b));
    }

    [Fact]
    public void DetailShowsTheEntry()
    {
        site.Sql("insert into SysPersonnel(PerId,DeptId,PerName) values (9102,1,'详情丙');");
        string id = Entry(0, -8.5m, "详情", 2050, 9, person: 9102);
        var b = site.Admin("/Admin/JiZhang/ConJiZhangDetail.aspx?jzId=" + id);
        var shown = new[] { "Type", "Money", "YearMonth", "Category", "person", "inputBy", "Remork", "xf_Address", "xf_Type", "xf_xffs", "Desc" }
            .Select(l => b.Label("lbl_" + l));
        // An empty remark and address show as 无, jz_xf_Type 0 as 刷卡, jz_xf_XFFS 1 as 网上, and
        // InputBy 1 as the account name admin.
        Assert.Equal(new[] { "支出", "-8.5", "2050-9", "餐饮", "详情丙", "admin", "无", "无", "刷卡", "网上", "详情" }, shown);
        // Entry's fixed day gives 2050-09-05, which is shown month first as 09/05/2050.
        Assert.StartsWith("09/05/2050", b.Label("lbl_date"));
    }

    [Fact]
    public void QueryTotalsByTimePersonCategoryAndCombined()
    {
        site.Sql("insert into SysPersonnel(PerId,DeptId,PerName) values (9103,1,'查询丁'); insert into SysAccount(SysAccountId,SysPerId,AccountName) values (9103,9103,'jz_query'); insert into ConCategory values (9104,'查询类',2,1);");
        Entry(1, 100, "查1", 2052, 1, category: 4, inputBy: 9103);
        Entry(0, -30.5m, "查2", 2052, 1, category: 9104, inputBy: 9103);
        Entry(0, -20, "查3", 2052, 2, category: 9104);
        var b = site.Admin("/Admin/JiZhang/ConJiZhangQuery.aspx");
        Assert.Contains(("2052", "2052"), b.Options("ddl_year"));
        b.Post(new() { ["ddl_year"] = "2052" }, target: "ddl_year");
        // The month list holds -1 first, then only the months of 2052 that have entries, newest
        // first.
        Assert.Equal(new[] { "-1", "2", "1" }, b.Options("ddl_month").Select(o => o.Value));

        b.Post(target: "lb_Date");
        // Whole year 2052: income 100, expenses -30.5 + -20 = -50.5, balance 100 - 50.5 = 49.5.
        Assert.Equal("收入[ 100 ]支出[ -50.5 ]结余[ 49.5 ]", b.Value("txt_TimeValue"));
        b.Post(new() { ["ddl_month"] = "1", ["query_type"] = "rb_ZhiChu" }, target: "lb_Date");
        Assert.Equal("支出[ -30.5 ]", b.Value("txt_TimeValue"));

        b.Post(new() { ["ddl_deptList"] = "1" }, target: "ddl_deptList");
        b.Post(new() { ["ddl_personList"] = "9103", ["query_type"] = "rb_JieYu" }, target: "lb_person");
        // Person 9103 matches 查1 and 查2, the entries with InputBy 9103: 100 - 30.5 = 69.5.
        Assert.Equal("收入[ 100 ]支出[ -30.5 ]结余[ 69.5 ]", b.Value("txt_RyValue"));
        b.Post(new() { ["ddl_treeList"] = "9104", ["query_type"] = "rb_JieYu" }, target: "lb_Category");
        // Category 9104 holds 查2 and 查3, giving -30.5 - 20 = -50.5 and no income.
        Assert.Equal("收入[ 0 ]支出[ -50.5 ]结余[ -50.5 ]", b.Value("txt_CategoryValue"));
        b.Post(new() { ["query_type"] = "rb_ShouRu", ["ddl_treeList"] = "" }, target: "lb_Quary");
        // The combined query still carries month 1 and person 9103 from earlier posts, and an
        // empty category leaves only 查1's income of 100.
        Assert.Equal("收入[ 100 ]", b.Value("txt_Value"));
        b.Post(new() { ["query_type"] = "rb_JieYu", ["ddl_treeList"] = "9104" }, target: "lb_Quary");
        Assert.Equal("收入[ 0 ]支出[ -30.5 ]结余[ -30.5 ]", b.Value("txt_Value"));
        b.Post(new() { ["ddl_personList"] = "0", ["ddl_month"] = "-1" }, target: "lb_Quary");
        // Person 0 and month -1 drop those filters, leaving year 2052 and category 9104, which
        // matches 查2 and 查3 again.
        Assert.Equal("收入[ 0 ]支出[ -50.5 ]结余[ -50.5 ]", b.Value("txt_Value"));
    }

    [Theory]
    [InlineData("lb_Date", "请选择你要查询的年份！")]
    [InlineData("lb_person", "请先选择人员！")]
    [InlineData("lb_Category", "请先选择类别！")]
    public void QueryWithoutItsChoiceAlerts(string link, string message)
    {
        var b = site.Admin("/Admin/JiZhang/ConJiZhangQuery.aspx");
        b.Post(new() { ["ddl_deptList"] = "1" }, target: "ddl_deptList");
        // With only a department chosen, each query link alerts about its own missing choice.
        b.Post(target: link);
        Assert.Equal(new[] { message }, b.Alerts);
    }

    [Fact]
    public void StatisticsCalculatesAndShowsYearAndMonthTotals()
    {
        Entry(1, 50, "统1", 2053, 1, category: 4);
        Entry(0, -20.5m, "统2", 2053, 1);
        Entry(0, -9, "统3", 2053, 4);
        Entry(0, -1, "统4", 2055, 1);
        const string page = "/Admin/JiZhang/ConJiZhangStatistics.aspx";
        var b = site.Admin(page);
        b.Post(target: "lb_January");
        Assert.Equal(new[] { "请先选择年份！" }, b.Alerts);

        b.Post(new() { ["ddl_year"] = "2053" }, target: "ddl_year");
        Assert.Contains("btn_cal", b.Html);
        b.Post(button: "btn_cal");
        // Calculating stores one year row for 2053 with month 0: income 50, expenses -20.5 - 9 =
        // -29.5, balance 20.5. 统4 of 2055 is left out.
        Assert.Equal("year|50|-29.5|20.5|0", site.Sql("select stat_type,stat_inMonty,stat_outMonty,stat_money,stat_month from ConStatistics where stat_year=2053"));
        Assert.Empty(b.Alerts);
        Assert.Equal(("20.5", "50", "-29.5"), (b.Label("lbl_hj"), b.Label("lbl_sr"), b.Label("lbl_zc")));
        Assert.All(new[] { "统1", "统2", "统3" }, d => Assert.Contains("<td>" + d + "</td>", b.Html));
        // Once a year row exists, the calculate button is hidden.
        Assert.DoesNotContain("btn_cal", b.Html);

        // 2055 has an entry but no stored statistics, so the button returns and 2053's rows
        // disappear.
        b.Post(new() { ["ddl_year"] = "2055" }, target: "ddl_year");
        Assert.Contains("btn_cal", b.Html);
        Assert.DoesNotContain("<td>统1</td>", b.Html);
        b.Post(new() { ["ddl_year"] = "2053" }, target: "ddl_year");

        b.Post(target: "lb_January");
        Assert.Contains("btn_cal", b.Html);
        b.Post(button: "btn_cal");
        // January gets its own month row: 50 in, -20.5 out, 29.5 balance, without the April entry
        // 统3.
        Assert.Equal("month|50|-20.5|29.5", site.Sql("select stat_type,stat_inMonty,stat_outMonty,stat_money from ConStatistics where stat_year=2053 and stat_month=1"));
        Assert.Equal(("29.5", "50", "-20.5"), (b.Label("lbl_hj"), b.Label("lbl_sr"), b.Label("lbl_zc")));
        Assert.Contains("<td>统2</td>", b.Html);
        Assert.DoesNotContain("<td>统3</td>", b.Html);

        // March of 2053 has no entries, so it alerts. Reopening January shows the stored month
        // totals without recalculating.
        b.Post(target: "lb_March");
        Assert.Equal(new[] { "你查询的月份没有数据！" }, b.Alerts);
        b.Post(target: "lb_January");
        Assert.Equal(("29.5", "50", "-20.5"), (b.Label("lbl_hj"), b.Label("lbl_sr"), b.Label("lbl_zc")));
        Assert.Contains("<td>统1</td>", b.Html);
    }

    [Fact]
    public void ExportShowsTotalsAndGivesGb2312TabSeparatedFiles()
    {
        Entry(0, -7.25m, "导出项", 2054, 3);
        Entry(1, 3, "导出收", 2054, 3, category: 4);
        site.Sql("insert into ConLinks(link_url,link_name,link_visible,InputBy,CategoryId) values ('http://a.example','导出公','public',1,48),('http://b.example','导出私','private',1,48);");
        var b = site.Admin("/Admin/DataExport.aspx");
        string[] sums = site.Sql("select sum(jz_Money) from ConJiZhang; select sum(jz_Money) from view_ShouRu; select sum(jz_Money) from view_ZhiChu").Split('\n');
        Assert.Equal(sums.Select(decimal.Parse), new[] { "lbl_JieYu", "lbl_ShouRu", "lbl_ZhiChu" }.Select(l => decimal.Parse(b.Label(l))));
        string[] counts = site.Sql("select count(*) from ConLinks where link_visible='public'; select count(*) from ConLinks where link_visible='private'; select count(*) from ConLinks").Split('\n');
        Assert.Equal(counts, new[] { "lbl_public", "lbl_private", "lbl_all" }.Select(l => b.Label(l)));

        // GB2312 is not among .NET Core's built-in encodings; registering the code-pages provider
        // lets GetEncoding find it.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var gb2312 = Encoding.GetEncoding("GB2312");
        b.Post(button: "ib_jz_export");
        Assert.Equal(("attachment", "JiZhangExport.xls"), (b.Response.Content.Headers.ContentDisposition.DispositionType, b.Response.Content.Headers.ContentDisposition.FileName));
        string[] lines = gb2312.GetString(b.Response.Content.ReadAsByteArrayAsync().Result).TrimEnd('\n').Split('\n');
        Assert.StartsWith("收支类型\t消费类型\t消费地点\t收支金额\t收支说明", lines[0]);
        // Besides one line per ConJiZhang row there are three more lines, with the header first
        // and the totals line last.
        Assert.Equal(int.Parse(site.Sql("select count(*) from ConJiZhang")) + 3, lines.Length);
        // An expense row starts with 支出, then its jz_xf_Type 0, an empty address, the amount and
        // the description.
        Assert.Contains(lines, l => l.StartsWith("支出\t0\t\t-7.25\t导出项\t1\t"));
        string[] total = lines[^1].Split('\t');
        Assert.Equal(("合计：", decimal.Parse(sums[0]), "总收入", decimal.Parse(sums[1]), "总支出", decimal.Parse(sums[2])),
            (total[0], decimal.Parse(total[1]), total[2], decimal.Parse(total[3]), total[4], decimal.Parse(total[5])));

        // Reloads the export page, since the last response was the downloaded file rather than the
        // form.
        b.Get("/Admin/DataExport.aspx");
        b.Post(button: "ib_link_export");
        Assert.Equal(("attachment", "LinksExport.xls"), (b.Response.Content.Headers.ContentDisposition.DispositionType, b.Response.Content.Headers.ContentDisposition.FileName));
        lines = gb2312.GetString(b.Response.Content.ReadAsByteArrayAsync().Result).TrimEnd('\n').Split('\n');
        // The links file has a header plus one line per link, and a private link shows as 私有.
        Assert.Equal(int.Parse(counts[2]) + 1, lines.Length);
        Assert.Contains("私有\t导出私\thttp://b.example\t", lines.Last(l => l.Contains("导出私")));
    }
}
