/*
 * Covers the link manager: adding links through the category tree and the edit form, searching and
 * deleting in the list, the password gate on private links, and the all-links page with its menu
 * views and pager. Link seeds rows straight into ConLinks. The rest is driven through a Browser,
 * as admin or as a role-3 account to check what other users may see. Rows persist in the shared
 * database, so names carry test-specific prefixes and searches filter on them.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests;

[Collection("site")]
public class LinkTests
{
    private const string Edit = "/Admin/Links/ConListEdit.aspx";
    private const string List = "/Admin/Links/ConLinkList.aspx";
    private readonly SiteFixture site;

    public LinkTests(SiteFixture site)
    {
        this.site = site;
    }

    /// <summary>Stores a link of admin under 常用网站 and returns its id.</summary>
    private string Link(string name, bool open = true, string pwd = "")
    {
        // An open link is stored public/public and a closed one private/draft. The insert and
        // last_insert_rowid run in one sqlite3 session, so the returned id is this row's. Category
        // 48 is what the add form stores for 常用网站, as the first test shows.
        string visible = open ? "public" : "private", status = open ? "public" : "draft";
        return site.Sql("insert into ConLinks(link_url,link_name,link_target,link_visible,link_status,link_Pwd,link_notes,InputBy,CategoryId) " +
            $"values ('http://{name}.test/','{name}','_blank','{visible}','{status}','{pwd}','notes of {name}',1,48); select last_insert_rowid();");
    }

    [Fact]
    public void AddPublicAndPrivateLinksThenEdit()
    {
        var b = site.Admin(Edit + "?action=Add");
        // Picking the tree's root node is rejected with an alert; the category must be a child
        // node such as 常用网站.
        b.Post(new() { [b.Node("链接")] = "on" }, button: "bt_save");
        Assert.Equal(new[] { "不允许选择根节点！" }, b.Alerts);
        b.Post(new() { [b.Node("常用网站")] = "on" }, button: "bt_save");
        Assert.Equal("常用网站", b.Label("CategoryId_Display"));
        // Without chkAddContinue the save reloads a blank Add form, so the name box is empty
        // again.
        b.Post(new() { ["txt_LinkName"] = "link-open", ["txtUrl"] = "http://open.test/", ["txtNotes"] = "n1" }, button: "btnSave");
        Assert.EndsWith(Edit + "?action=Add", b.Url);
        Assert.Equal("", b.Value("txt_LinkName"));

        b.Post(new() { [b.Node("常用网站")] = "on" }, button: "bt_save");
        // rdIspublic=0 is posted back as a change of that control before the save.
        b.Post(new() { ["rdIspublic"] = "0" }, target: "rdIspublic");
        b.Post(new() { ["txt_LinkName"] = "link-closed", ["txtUrl"] = "http://closed.test/", ["txt_password"] = "lp1", ["chkAddContinue"] = "on" }, button: "btnSave");
        // With chkAddContinue the Add URL gains chkAddContinue=True and the box stays ticked.
        Assert.EndsWith(Edit + "?action=Add&chkAddContinue=True", b.Url);
        Assert.Equal("on", b.Value("chkAddContinue"));
        // The open link is stored public/public with no password, under category 48, entered by
        // account 1, the admin.
        Assert.Equal("http://open.test/|public|public||48|1|n1", site.Sql(
            "select link_url,link_visible,link_status,link_Pwd,CategoryId,InputBy,link_notes from ConLinks where link_name='link-open'"));
        string id = site.Sql("select link_id from ConLinks where link_name='link-closed'");
        Assert.Equal("private|draft|lp1", site.Sql($"select link_visible,link_status,link_Pwd from ConLinks where link_id={id}"));

        b.Get(Edit + "?action=Modify&guid=" + id);
        Assert.Equal("lp1", b.Value("txt_password"));
        // Saving in Modify mode returns to the list, whereas Add stays on the form.
        b.Post(new() { ["txt_LinkName"] = "link-closed2", ["rdIspublic"] = "1" }, button: "btnSave");
        Assert.EndsWith(List, b.Url);
        Assert.Equal("link-closed2|public", site.Sql($"select link_name,link_visible from ConLinks where link_id={id}"));
    }

    [Fact]
    public void ListSearchesGatesPrivateDetailsAndDeletes()
    {
        string open = Link("link-list-open");
        string closed = Link("link-list-closed", open: false, pwd: "cp1");
        var b = site.Admin(List);
        b.Post(new() { ["txt_LinkName"] = "link-list", ["ddl_category"] = "48" }, button: "btn_search");
        Assert.Contains(">link-list-closed<", b.Html);
        b.Post(target: PageText.After(b, ">link-list-open<", "lk_Query"));
        Assert.Equal("ConListDetail.aspx?guid=" + open, PageText.Dialog(b));

        // Each private row has its own view control and password box; their names are read from
        // the HTML that follows that row's name.
        string view = PageText.After(b, ">link-list-closed<", "lk_Query");
        string box = PageText.After(b, ">link-list-closed<", "txt_password");
        // An empty box and a wrong password each give their own alert; only the right password
        // opens the detail dialog.
        b.Post(target: view);
        Assert.Equal(new[] { "请输入密码！" }, b.Alerts);
        b.Post(new() { [box] = "bad" }, target: view);
        Assert.Equal(new[] { "密码错误！" }, b.Alerts);
        b.Post(new() { [box] = "cp1" }, target: view);
        Assert.Equal("ConListDetail.aspx?guid=" + closed, PageText.Dialog(b));

        b.Get("/Admin/Links/" + PageText.Dialog(b));
        Assert.Equal("link-list-closed", b.Label("lbl_title"));
        Assert.Equal("http://link-list-closed.test/", b.Label("lbl_url"));
        Assert.Equal("notes of link-list-closed", b.Label("lbl_nate"));

        // A role-3 account searching the same names sees the public link but not admin's private
        // one.
        site.AddAccount("linkuser", 3);
        var user = new Browser(site.BaseUrl);
        user.Login("linkuser");
        user.Get(List);
        user.Post(new() { ["txt_LinkName"] = "link-list" }, button: "btn_search");
        Assert.Contains(">link-list-open<", user.Html);
        Assert.DoesNotContain(">link-list-closed<", user.Html);

        b.Get(List);
        b.Post(new() { ["txt_LinkName"] = "link-list" }, button: "btn_search");
        b.Post(target: PageText.After(b, ">link-list-closed<", "lb_Del"));
        Assert.Equal(new[] { "删除成功！" }, b.Alerts);
        Assert.Equal("0", site.Sql($"select count(*) from ConLinks where link_id={closed}"));
    }

    [Fact]
    public void AllLinksPageShowsThreePagedViewsAndItsMenuLeadsToTheList()
    {
        // Eleven extra public links guarantee more than one page of ten, whatever else the shared
        // table already holds.
        site.Sql("with recursive n(i) as (select 1 union all select i+1 from n where i<11) insert into ConLinks" +
            "(link_url,link_name,link_visible,link_status,InputBy,CategoryId) select 'http://x.test/','link-many','public','public',1,48 from n;");
        Link("link-menu-open");
        Link("link-menu-closed", open: false, pwd: "mp");
        var b = site.Admin("/Admin/Links/ConLinksLists.aspx");
        var names = () => Regex.Matches(b.Html, "<li><a href='[^']*' target=[^>]*>([^<]*)</a>").Select(m => m.Groups[1].Value).ToList();
        // The page count rounds up by integer division: for 23 public links, (23 + 9) / 10 = 3,
        // the last page.
        int pages = int.Parse(site.Sql("select (count(*) + 9) / 10 from ConLinks where link_visible='public'"));
        Assert.Equal(10, names().Count);
        Assert.DoesNotContain("link-menu-closed", names());
        b.Post(target: "AspNetPager1", argument: pages.ToString());
        Assert.Contains("link-menu-open", names());

        // Menu item 1 lists the private link and not the public one, item 2 shows a full page of
        // ten, and item 3 leaves for the list page.
        b.Post(target: "menu_main", argument: "1");
        Assert.Contains("link-menu-closed", names());
        Assert.DoesNotContain("link-menu-open", names());
        b.Post(target: "menu_main", argument: "2");
        Assert.Equal(10, names().Count);
        b.Post(target: "menu_main", argument: "3");
        Assert.EndsWith(List, b.Url);
    }
}
