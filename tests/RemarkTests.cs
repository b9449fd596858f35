/*
 * Tests remarks: the add/edit form and its input checks; the list with its title, category,
 * completion, department and person filters; the password gate on draft remarks in both the list
 * and the detail page; and the detail page's two five-item side lists. Remark seeds rows directly,
 * and everything else goes through an admin Browser, with results read back from ConRemark by id.
 * Rows stay in the shared database, so titles carry test prefixes.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests;

[Collection("site")]
public class RemarkTests
{
    private const string Edit = "/Admin/Remarks/ConRemarkEdit.aspx";
    private const string List = "/Admin/Remarks/ConRemarkList.aspx";
    private readonly SiteFixture site;

    public RemarkTests(SiteFixture site)
    {
        this.site = site;
    }

    /// <summary>Stores a remark of admin for person 1 and returns its id.</summary>
    private string Remark(string title, int complete = 0, string statue = "public", string pwd = "")
    {
        // Every seeded remark has category 42, author account 1 and person 1, so the list filters
        // used later match it. The insert and last_insert_rowid share one sqlite3 run, so the
        // returned id is this row's.
        return site.Sql("insert into ConRemark(RemarkTitle,RemarkDetail,RemarkStatue,RemarkPassWord,RemarkTime,RemarkComplete,CategoryId,InputBy,PersonId) " +
            $"values ('{title}','text of {title}','{statue}','{pwd}','2024-05-01',{complete},42,1,1); select last_insert_rowid();");
    }

    [Fact]
    public void AddThenEditADraftRemark()
    {
        var b = site.Admin(Edit + "?action=Add");
        // The department list is posted back on its own before person 1 is chosen in
        // ddl_personList.
        b.Post(new() { ["ddl_deptList"] = "1" }, target: "ddl_deptList");
        // rdIspublic0 saves the remark as a draft.
        b.Post(new() { ["pub"] = "rdIspublic0" });
        b.Post(new()
        {
            ["txt_RemarkTitle"] = "remark-plan", ["txtTimeFs"] = "2024-05-01 10:00", ["ddl_RemarkCategory"] = "42",
            ["txt_RemarkAddress"] = "room 1", ["ddl_personList"] = "1", ["txt_password"] = "rp1", ["txt_detail"] = "the plan",
        }, button: "btnSave");
        Assert.EndsWith(List, b.Url);
        string id = site.Sql("select RemarkId from ConRemark where RemarkTitle='remark-plan'");
        // The time 2024-05-01 10:00 is stored with seconds added. A new remark is incomplete and
        // is entered by account 1.
        Assert.Equal("the plan|room 1|draft|rp1|2024-05-01 10:00:00|0|42|1|1", site.Sql("select RemarkDetail,RemarkAddress,RemarkStatue," +
            $"RemarkPassWord,RemarkTime,RemarkComplete,CategoryId,InputBy,PersonId from ConRemark where RemarkId={id}"));

        b.Get(Edit + "?action=Modify&guid=" + id);
        Assert.Equal("remark-plan", b.Value("txt_RemarkTitle"));
        Assert.Equal("rdIspublic0", b.Value("pub"));
        // Marking the remark done also sets its completion time, and rdIspublic1 makes it public.
        b.Post(new() { ["suc"] = "rdIsSuc1", ["txtTimeWc"] = "2024-05-02 09:00", ["pub"] = "rdIspublic1" }, button: "btnSave");
        Assert.EndsWith(List, b.Url);
        Assert.Equal("public|1|2024-05-02 09:00:00", site.Sql($"select RemarkStatue,RemarkComplete,RemarkCompleteTime from ConRemark where RemarkId={id}"));

        b.Get(Edit + "?action=Modify&guid=" + id);
        b.Post(new() { ["suc"] = "rdIsSuc0" }, button: "btnSave");
        // Choosing rdIsSuc0 again clears RemarkCompleteTime, which shows as the empty field after
        // the bar.
        Assert.Equal("0|", site.Sql($"select RemarkComplete,RemarkCompleteTime from ConRemark where RemarkId={id}"));
    }

    [Fact]
    public void CheckInputNamesEachMissingField()
    {
        var b = site.Admin(Edit + "?action=Add");
        b.Post(button: "btnSave");
        // All four missing-field messages arrive joined in a single alert.
        Assert.Equal(new[] { "请输入标题，或者标题少于3个字符！请输入发生时间！请选择类别！请输入发生地点！" }, b.Alerts);
        b.Post(new() { ["txt_RemarkTitle"] = "abcd", ["txtTimeFs"] = "2024-05-01", ["ddl_RemarkCategory"] = "42", ["txt_RemarkAddress"] = "x" }, button: "btnSave");
        // With the other three fields filled, only the title message remains. The four-character
        // title is still refused, and nothing is stored.
        Assert.Equal(new[] { "请输入标题，或者标题少于3个字符！" }, b.Alerts);
        Assert.Equal("0", site.Sql("select count(*) from ConRemark where RemarkTitle='abcd'"));
    }

    [Fact]
    public void ListFiltersDeletesAndGatesDraftDetails()
    {
        string open = Remark("remark-list-open");
        string done = Remark("remark-list-done", complete: 1, statue: "draft", pwd: "dp1");
        var b = site.Admin(List);
        // rdIsSuc1 keeps only completed remarks, so the open one is filtered out.
        b.Post(new() { ["txt_Title"] = "remark-list", ["ddl_RemarkCategory"] = "42", ["suc"] = "rdIsSuc1" }, button: "btn_search");
        Assert.DoesNotContain(">remark-list-open<", b.Html);
        Assert.Contains(">remark-list-done<", b.Html);
        b.Post(new() { ["suc"] = "rdIsSuc0", ["ddl_deptList"] = "1" }, target: "ddl_deptList");
        b.Post(button: "btn_search");
        Assert.Contains(">remark-list-open<", b.Html);
        b.Post(new() { ["ddl_personList"] = "1" }, button: "btn_search");
        Assert.Contains(">remark-list-open<", b.Html);
        Assert.DoesNotContain(">remark-list-done<", b.Html);

        // A public remark opens its detail dialog with no password.
        b.Post(target: PageText.After(b, ">remark-list-open<", "lk_Query"));
        Assert.Equal("ConRemarkDetail.aspx?guid=" + open, PageText.Dialog(b));

        // rdIsSucAll lists both states, so the completed draft shows and its gate can be tried.
        b.Post(new() { ["suc"] = "rdIsSucAll" }, button: "btn_search");
        string view = PageText.After(b, ">remark-list-done<", "lk_Query");
        string box = PageText.After(b, ">remark-list-done<", "txt_password");
        b.Post(target: view);
        Assert.Equal(new[] { "请输入密码！" }, b.Alerts);
        b.Post(new() { [box] = "bad" }, target: view);
        Assert.Equal(new[] { "密码错误！" }, b.Alerts);
        b.Post(new() { [box] = "dp1" }, target: view);
        Assert.Equal("ConRemarkDetail.aspx?guid=" + done, PageText.Dialog(b));

        b.Post(target: PageText.After(b, ">remark-list-open<", "LBDel"));
        Assert.Equal(new[] { "删除成功" }, b.Alerts);
        Assert.DoesNotContain(">remark-list-open<", b.Html);
        Assert.Equal("0", site.Sql($"select count(*) from ConRemark where RemarkId={open}"));
    }

    [Fact]
    public void DetailHidesDraftTextUntilItsPasswordAndListsFiveOpenAndFiveDone()
    {
        string id = Remark("remark-secret", statue: "draft", pwd: "sp1");
        // Six open and six done remarks are more than five, so counts of five show the side lists
        // are capped.
        for (int i = 0; i < 6; i++)
        {
            Remark("remark-many-" + i);
            Remark("remark-many-done-" + i, complete: 1);
        }
        var b = site.Admin("/Admin/Remarks/ConRemarkDetail.aspx?guid=" + id);
        Assert.Equal("remark-secret", b.Label("lbl_title"));
        Assert.Equal("没有完成", b.Label("lbl_RemarkComplete"));
        Assert.DoesNotContain("text of remark-secret", b.Html);
        // Also decodes the __VIEWSTATE field from Base64, so the hidden text is shown to be absent
        // from the page state as well.
        Assert.DoesNotContain("text of remark-secret", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(b.Value("__VIEWSTATE"))));
        var lists = Regex.Matches(b.Html, "<ul>(.*?)</ul>", RegexOptions.Singleline);
        // The first list has no done remarks, and the second lacks remark-secret, which is not
        // complete.
        Assert.Equal(new[] { 5, 5 }, lists.Select(m => Regex.Matches(m.Value, "<li>").Count));
        Assert.DoesNotContain("remark-many-done", lists[0].Value);
        Assert.DoesNotContain("remark-secret", lists[1].Value);

        b.Post(new() { ["txt_pwd"] = "bad" }, button: "bt_checkPwd");
        Assert.Equal(new[] { "密码错误！" }, b.Alerts);
        Assert.DoesNotContain("text of remark-secret", b.Html);
        b.Post(new() { ["txt_pwd"] = "sp1" }, button: "bt_checkPwd");
        Assert.Contains("text of remark-secret", b.Html);
    }
}
