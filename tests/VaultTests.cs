/*
 * Tests the password vault pages. PageText pulls postback targets, form names and dialog URLs out
 * of rendered HTML. VaultTests adds entries in two posts: first a category is chosen, then the
 * form is saved. It checks that the stored password differs from the plain text and is shown only
 * after the encode password is given, and that modifying requires decrypting first. It also covers
 * list search, paging and deletion, and that a non-admin only sees and deletes his own entries.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests;

/// <summary>Helpers of the issue-5 tests (vault, remarks, links, guest book).</summary>
internal static class PageText
{
    /// <summary>
    /// The form name or postback target ending in "$id" that follows the text, e.g. the link
    /// button or password box of the list row showing ">title&lt;".
    /// </summary>
    public static string After(Browser b, string text, string id)
    {
        // IndexOf returns -1 when the text is absent, and Substring then throws, so a missing row
        // fails the test at this point.
        string rest = b.Html.Substring(b.Html.IndexOf(text));
        // Takes the first name attribute or __doPostBack target after the text that ends in "$"
        // plus the id. It returns "" when none follows.
        return Regex.Match(rest, "(?:name=\"|__doPostBack\\(&#39;)([^\"&]*\\$" + id + ")[\"&]").Groups[1].Value;
    }

    /// <summary>The URL a row's "view" opens in a dialog.</summary>
    public static string Dialog(Browser b)
    {
        // Takes only the first showModalDialog URL on the page, or "" if there is none.
        return Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value;
    }
}

[Collection("site")]
public class VaultTests
{
    private const string Edit = "/Admin/PwdMsg/ConPwdEdit.aspx";
    private const string List = "/Admin/PwdMsg/ConPwdList.aspx";
    private readonly SiteFixture site;

    public VaultTests(SiteFixture site)
    {
        this.site = site;
    }

    /// <summary>Adds a password through the edit page under 网站帐号 and returns its id.</summary>
    private string Add(Browser b, string title, string detail, string pwd)
    {
        // The first post ticks the category node and confirms it. Only then are title, detail and
        // password saved.
        b.Get(Edit + "?action=Add");
        b.Post(new() { [b.Node("网站帐号")] = "on" }, button: "bt_save");
        b.Post(new() { ["txt_name"] = title, ["txt_desc"] = detail, ["txt_pwd"] = pwd }, button: "BtnSave");
        // The id is looked up by title, so each title passed in must be unique in ConPassword.
        return site.Sql($"select pw_Id from ConPassword where pw_Title='{title}'");
    }

    [Fact]
    public void AddStoresCiphertextThatTheDetailPageDecrypts()
    {
        var b = site.Admin(Edit + "?action=Add");
        // Choosing the root category is refused.
        b.Post(new() { [b.Node("密码")] = "on" }, button: "bt_save");
        Assert.Equal(new[] { "不允许选择根节点！" }, b.Alerts);

        string id = Add(b, "vault-mail", "mail box", "s3cret!");
        Assert.EndsWith(List, b.Url);
        string[] row = site.Sql($"select pw_Detail,pw_ContentPwd,CategoryId,inputBy from ConPassword where pw_Id={id}").Split('|');
        Assert.Equal("mail box", row[0]);
        Assert.NotEqual("s3cret!", row[1]);
        // The entry is filed under category 6 and recorded as entered by account 1, the admin who
        // is logged in.
        Assert.Equal(new[] { "6", "1" }, row[2..]);

        b.Post(new() { ["txt_title"] = "vault-mail" }, button: "btn_search");
        b.Post(target: PageText.After(b, ">vault-mail<", "lb_Query"));
        Assert.Equal("ConPwdDetail.aspx?action=View&guid=" + id, PageText.Dialog(b));
        b.Get("/Admin/PwdMsg/" + PageText.Dialog(b));
        // Before decryption the detail page shows the stored ciphertext unchanged.
        Assert.Equal(row[1], b.Label("lbl_pwd"));
        Assert.Equal("网站帐号", b.Label("lbl_category"));
        // A wrong encode password leaves the ciphertext showing.
        b.Post(new() { ["lbl_showPwd"] = "87654321" }, button: "bt_showPwd");
        Assert.Equal(new[] { "密码错误！" }, b.Alerts);
        Assert.Equal(row[1], b.Label("lbl_pwd"));
        b.Post(new() { ["lbl_showPwd"] = "12345678" }, button: "bt_showPwd");
        Assert.Equal("s3cret!", b.Label("lbl_pwd"));
    }

    [Fact]
    public void ModifySavesOnlyAfterTheEncodePasswordShowsThePassword()
    {
        var b = site.Admin(List);
        string id = Add(b, "vault-bank", "bank", "old-pin");
        string cipher = site.Sql($"select pw_ContentPwd from ConPassword where pw_Id={id}");

        b.Get(Edit + "?action=Modify&guid=" + id);
        // The edit form opens with the ciphertext in the password box.
        Assert.Equal(cipher, b.Value("txt_pwd"));
        b.Post(new() { ["txt_name"] = "vault-bank2" }, button: "BtnSave");
        // Saving is refused until the encode password has been used to show the plain password.
        Assert.Equal(new[] { "请输入加密密码后，点击”显示加密“按钮后，才可以保存加密修改！" }, b.Alerts);
        b.Post(new() { ["txt_EcodePwd"] = "87654321" }, button: "bt_encodeShow");
        Assert.Equal(new[] { "加密密码错误！" }, b.Alerts);
        Assert.Equal(cipher, b.Value("txt_pwd"));

        b.Post(new() { ["txt_EcodePwd"] = "12345678" }, button: "bt_encodeShow");
        Assert.Equal("old-pin", b.Value("txt_pwd"));
        // After decryption the save stores the new password and returns to the list.
        b.Post(new() { ["txt_name"] = "vault-bank2", ["txt_pwd"] = "new-pin" }, button: "BtnSave");
        Assert.EndsWith(List, b.Url);
        Assert.Equal("vault-bank2", site.Sql($"select pw_Title from ConPassword where pw_Id={id}"));

        b.Get("/Admin/PwdMsg/ConPwdDetail.aspx?action=View&guid=" + id);
        b.Post(new() { ["lbl_showPwd"] = "12345678" }, button: "bt_showPwd");
        Assert.Equal("new-pin", b.Label("lbl_pwd"));
    }

    [Fact]
    public void ListSearchesPagesAndDeletes()
    {
        var b = site.Admin(List);
        Add(b, "vault-find-a", "alpha", "p1");
        string second = Add(b, "vault-find-b", "beta", "p2");

        // Title contains "vault-find", id is below the second entry's and the category is 6, so
        // only the first entry remains.
        b.Post(new() { ["txt_title"] = "vault-find", ["tb_orderid"] = second, ["DropDownList1"] = "<", ["ddl_category"] = "6" }, button: "btn_search");
        Assert.Contains(">vault-find-a<", b.Html);
        Assert.DoesNotContain(">vault-find-b<", b.Html);
        b.Post(new() { ["tb_orderid"] = "", ["txt_detail"] = "bet" }, button: "btn_search");
        Assert.DoesNotContain(">vault-find-a<", b.Html);
        Assert.Contains(">vault-find-b<", b.Html);

        // The recursive CTE counts i from 1 to 11, inserting 11 rows.
        site.Sql("with recursive n(i) as (select 1 union all select i+1 from n where i<11) " +
            "insert into ConPassword(pw_Title,pw_Detail,pw_ContentPwd,CategoryId,inputBy) select 'vault-page','x','x',6,1 from n;");
        b.Post(new() { ["txt_title"] = "vault-page", ["txt_detail"] = "" }, button: "btn_search");
        // The pager shows 10 rows per page, so page 1 has 10 and page 2 has the eleventh.
        Assert.Equal(10, Regex.Matches(b.Html, ">vault-page<").Count);
        b.Post(target: "AspNetPager1", argument: "2");
        Assert.Equal(1, Regex.Matches(b.Html, ">vault-page<").Count);

        b.Post(new() { ["txt_title"] = "vault-find-b" }, button: "btn_search");
        b.Post(target: PageText.After(b, ">vault-find-b<", "LBDel"));
        Assert.Equal(new[] { "删除成功！" }, b.Alerts);
        Assert.Equal("0", site.Sql($"select count(*) from ConPassword where pw_Id={second}"));
    }

    [Fact]
    public void NonAdminListShowsOnlyOwnPasswordsWhenPagingShowingAllAndDeleting()
    {
        site.AddAccount("vault-user", 3);
        site.Sql("insert into ConPassword(pw_Title,pw_Detail,pw_ContentPwd,CategoryId,inputBy) values ('vault-admins','x','x',6,1);" +
            "with recursive n(i) as (select 1 union all select i+1 from n where i<11) insert into ConPassword(pw_Title,pw_Detail,pw_ContentPwd,CategoryId,inputBy) " +
            "select 'vault-own','x','x',6,SysAccountId from n, SysAccount where AccountName='vault-user';");
        var b = new Browser(site.BaseUrl);
        b.Login("vault-user");
        b.Get(List);
        // Every delete link on the page must belong to a "vault-own" row. A listed admin entry
        // would add a link without a matching title.
        void OnlyOwn() => Assert.Equal(Regex.Matches(b.Html, "\\$LBDel").Count, Regex.Matches(b.Html, ">vault-own<").Count);

        b.Post(target: "AspNetPager1", argument: "2");
        // Page 2 has exactly one row: 11 own entries at 10 per page. Counting the admin's entry
        // too would put two rows there.
        Assert.Single(Regex.Matches(b.Html, "\\$LBDel"));
        OnlyOwn();
        b.Post(new() { ["txt_title"] = "vault-own" }, button: "btn_search");
        // btn_all drops the search filter, and the list must still exclude other accounts'
        // entries.
        b.Post(button: "btn_all");
        OnlyOwn();
        b.Post(new() { ["txt_title"] = "vault-own" }, button: "btn_search");
        b.Post(target: PageText.After(b, ">vault-own<", "LBDel"));
        Assert.Equal(new[] { "删除成功！" }, b.Alerts);
        OnlyOwn();
    }
}
