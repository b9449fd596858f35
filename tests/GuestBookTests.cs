/*
 * Drives the guest book through a Browser and checks both the rendered HTML and the rows left in
 * ConGuestBook. Messages are posted from the login page and from the book itself, replies attach
 * to a parent by id, and paging and deletion run on rows seeded with SQL. The "site" collection
 * shares one database across test classes, so each test keys its rows by a unique title prefix.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests;

[Collection("site")]
public class GuestBookTests
{
    private const string Book = "/Admin/ConGuestBook.aspx";
    private readonly SiteFixture site;

    public GuestBookTests(SiteFixture site)
    {
        this.site = site;
    }

    /// <summary>
    /// Returns seven columns of the row with this title as one line, joined by the sqlite3 CLI's
    /// '|', so an empty field shows as two adjacent bars.
    /// </summary>
    private string Stored(string title)
    {
        return site.Sql($"select g_parentId,g_Nnames,g_Content,g_Status,g_QQ,g_Photo,g_MSN from ConGuestBook where g_Title='{title}'");
    }

    [Fact]
    public void PostFromLoginPageAndGuestBookThenReply()
    {
        var b = new Browser(site.BaseUrl);
        b.Get("/Admin/SysLogin.aspx");
        b.Post(new() { ["txt_names"] = "ann", ["txt_title"] = "guest-login", ["txt_content"] = "hello", ["rb_CallAll"] = "photo", ["txt_CallAll"] = "555" }, button: "bt_guest");
        Assert.EndsWith(Book, b.Url);
        // rb_CallAll=photo puts 555 in g_Photo, the sixth field, and leaves g_QQ and g_MSN empty.
        Assert.Equal("0|ann|hello|public||555|", Stored("guest-login"));
        Assert.Contains("<h4>guest-login</h4>", b.Html);

        b.Get("/Admin/SysLogin.aspx");
        b.Post(button: "btn_more");
        Assert.EndsWith(Book, b.Url);
        b.Post(new() { ["txt_names"] = "bob", ["txt_title"] = "guest-private", ["txt_content"] = "whisper", ["rb_CallAll"] = "msn", ["txt_CallAll"] = "bob@msn", ["cb_qqh"] = "on" }, button: "bt_guest");
        Assert.Equal("0|bob|whisper|private|||bob@msn", Stored("guest-private"));
        Assert.Contains("<h4>guest-private</h4>", b.Html);
        // cb_qqh made the message private: its title is listed but its content is not rendered.
        Assert.DoesNotContain("whisper", b.Html);

        string parent = site.Sql("select g_Id from ConGuestBook where g_Title='guest-login'");
        b.Post(new() { ["hf_guestId"] = parent, ["txt_names"] = "cat", ["txt_title"] = "guest-reply", ["txt_content"] = "a reply", ["txt_CallAll"] = "42" }, button: "bt_guestReply");
        // No rb_CallAll was posted, yet 42 lands in g_QQ, the fifth field.
        Assert.Equal(parent + "|cat|a reply|public|42||", Stored("guest-reply"));
        Assert.DoesNotContain("<h4>guest-reply</h4>", b.Html);
        // Non-greedy match from the parent's heading to its first closing div; the reply appears
        // there as name, full-width colon, content.
        string item = Regex.Match(b.Html, "<h4>guest-login</h4>.*?</div>", RegexOptions.Singleline).Value;
        Assert.Contains("cat：a reply", item);
    }

    [Fact]
    public void PagesThroughAllMessages()
    {
        // Eleven public rows dated 2099-01-01 to 2099-01-11 sort ahead of all other rows. The
        // checks imply five per page, newest first: page 1 holds 11 to 7, page 2 holds 6 to 2, and
        // page 3 holds only 1.
        site.Sql("with recursive n(i) as (select 1 union all select i+1 from n where i<11) insert into ConGuestBook" +
            "(g_parentId,g_Title,g_Status,g_CreateTime) select 0,'guest-page-'||i,'public',printf('2099-01-%02d',i) from n;");
        try
        {
            var b = new Browser(site.BaseUrl);
            b.Get(Book);
            Assert.Contains("<h4>guest-page-7</h4>", b.Html);
            Assert.DoesNotContain("<h4>guest-page-6</h4>", b.Html);
            b.Post(target: "AspNetPager1", argument: "3");
            Assert.Contains("<h4>guest-page-1</h4>", b.Html);
            Assert.DoesNotContain("<h4>guest-page-2</h4>", b.Html);
        }
        finally
        {
            // Runs even when an assertion fails, so these rows cannot shift the paging in later
            // tests.
            site.Sql("delete from ConGuestBook where g_Title like 'guest-page-%';");
        }
    }

    [Fact]
    public void DeleteNeedsLoginAndNoReplies()
    {
        // The reply's g_parentId is read from the parent inserted just before it, in the same
        // sqlite3 run.
        site.Sql("insert into ConGuestBook(g_parentId,g_Title,g_Status,g_CreateTime) values (0,'guest-del','public',datetime('now'));" +
            "insert into ConGuestBook(g_parentId,g_Nnames,g_Title,g_Content,g_Status,g_CreateTime) " +
            "select g_Id,'dan','guest-del-reply','the answer','public',datetime('now') from ConGuestBook where g_Title='guest-del';");
        var b = new Browser(site.BaseUrl);
        b.Get(Book);
        b.Post(target: PageText.After(b, "<h4>guest-del</h4>", "lb_del_reply"));
        Assert.Equal(new[] { "请先登录系统，再删除留言数据！" }, b.Alerts);

        b.Login();
        b.Get(Book);
        b.Post(target: PageText.After(b, "<h4>guest-del</h4>", "lb_del_reply"));
        // A message that still has a reply is refused. Once the reply is deleted the parent can go
        // too, leaving no guest-del rows.
        Assert.Equal(new[] { "当前留言有回复，请先删除回复！" }, b.Alerts);
        b.Post(target: PageText.After(b, "dan：the answer", "lb_del_reply"));
        Assert.Equal(new[] { "删除成功！" }, b.Alerts);
        b.Post(target: PageText.After(b, "<h4>guest-del</h4>", "lb_del_reply"));
        Assert.Equal(new[] { "删除成功！" }, b.Alerts);
        Assert.Equal("0", site.Sql("select count(*) from ConGuestBook where g_Title like 'guest-del%'"));
    }
}
