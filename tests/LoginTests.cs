/*
 * Checks the access rules of the admin area: where the root and protected pages send a visitor,
 * why a failed login is refused, which pages open for the admin, how the mail link resolves from a
 * subfolder, what the login cookie allows, and that the statistics page turns away a non-admin.
 * Each test starts its own Browser, so cookies never carry over between tests.
 */
using Xunit;

namespace Program.Tests;

[Collection("site")]
public class LoginTests
{
    private readonly SiteFixture site;

    public LoginTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void SiteRootLeadsToLoginAndAdminLogsIn()
    {
        var b = new Browser(site.BaseUrl);
        b.Get("/");
        Assert.EndsWith("/Admin/SysLogin.aspx", b.Url);

        b.Login();
        Assert.EndsWith("/Admin/Default.aspx", b.Url);
        Assert.Matches("lbl_userNmae\">admin<", b.Html);
    }

    [Theory]
    [InlineData("nobody", "admin123", "12345678", "你并没有注册过，请先注册！")]
    [InlineData("admin", "wrong123", "12345678", "登陆失败，登陆密码错误！")]
    [InlineData("admin", "admin123", "87654321", "登陆失败，加密密码错误！")]
    [InlineData("disabled", "admin123", "12345678", "账号已被管理员禁止登录，请联系管理员！")]
    public void FailedLoginsSayWhyAndStayLoggedOut(string account, string loginPwd, string encodePwd, string message)
    {
        // Runs once per case; AddAccount's not-exists guards make the repeats do nothing. The
        // account copies admin's passwords, so only its IsValid of 0 sets it apart.
        site.AddAccount("disabled", 3, isValid: 0);
        var b = new Browser(site.BaseUrl);
        // Each case changes exactly one of account, login password or encode password from the
        // admin's working set of admin, admin123 and 12345678.
        b.Login(account, loginPwd, encodePwd);
        Assert.EndsWith("/Admin/SysLogin.aspx", b.Url);
        Assert.Equal(new[] { message }, b.Alerts);

        // A refused login leaves no session, so a protected page goes to logStatus.
        b.Get("/Admin/ConJiZhang.aspx");
        Assert.EndsWith("/Admin/logStatus.aspx", b.Url);
    }

    [Fact]
    public void AdminAreaWithoutLoginOrAfterLogoutGoesToLogStatus()
    {
        var b = new Browser(site.BaseUrl);
        b.Get("/Admin/ConRemark.aspx");
        Assert.EndsWith("/Admin/logStatus.aspx", b.Url);
        Assert.Contains("SysLogin.aspx", b.Html);

        b.Login();
        b.Get("/Admin/ConRemark.aspx");
        Assert.EndsWith("/Admin/ConRemark.aspx", b.Url);
        b.Get("/Admin/logout.aspx");
        Assert.EndsWith("/Admin/SysLogin.aspx", b.Url);
        b.Get("/Admin/ConRemark.aspx");
        Assert.EndsWith("/Admin/logStatus.aspx", b.Url);
    }

    [Theory]
    [InlineData("/Admin/Default.aspx")]
    [InlineData("/Admin/SysStatistical.aspx")]
    [InlineData("/Admin/ConJiZhang.aspx")]
    [InlineData("/Admin/ConLink.aspx")]
    [InlineData("/Admin/ConPassword.aspx")]
    [InlineData("/Admin/ConRemark.aspx")]
    [InlineData("/Admin/Common/QQEmailLogin.aspx")]
    [InlineData("/Admin/logStatus.aspx")]
    public void PagesOpenForAdmin(string path)
    {
        var b = new Browser(site.BaseUrl);
        b.Login();
        b.Get(path);
        // For each page: a 200 status, no redirect, no error page text and no alert.
        Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
        Assert.EndsWith(path, b.Url);
        Assert.DoesNotContain("Error 500", b.Html);
        Assert.Empty(b.Alerts);
    }

    [Fact]
    public void MailLoginOpensTheMailPageFromAPageBelowAdmin()
    {
        var b = site.Admin("/Admin/Links/ConLinkList.aspx");
        b.Post(target: "lb_mailLogin");
        // The dialog path is absolute, so it also works from the Links folder one level below
        // Admin.
        Assert.Equal("/Admin/Common/QQEmailLogin.aspx", PageText.Dialog(b));
        b.Get(PageText.Dialog(b));
        Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
    }

    [Fact]
    public void LoginCookieIsHttpOnlyAndAMadeUpOneOpensNothing()
    {
        var b = new Browser(site.BaseUrl);
        b.Login();
        Assert.True(b.Cookies.GetCookies(new Uri(site.BaseUrl))["mini_siteprefixaccount"].HttpOnly);

        var forged = new Browser(site.BaseUrl);
        // A hand-made cookie holding accountId=1 is not accepted; the admin page sends it to the
        // login page.
        forged.Cookies.Add(new Uri(site.BaseUrl), new System.Net.Cookie("mini_siteprefixaccount", "accountId=1"));
        forged.Get("/Admin/Default.aspx");
        Assert.EndsWith("/Admin/SysLogin.aspx", forged.Url);
        Assert.DoesNotContain("lbl_userNmae", forged.Html);
    }

    [Fact]
    public void SysStatisticalSendsNonAdminBack()
    {
        site.AddAccount("user3", 3);
        var b = new Browser(site.BaseUrl);
        b.Login("user3");
        Assert.EndsWith("/Admin/Default.aspx", b.Url);
        b.Get("/Admin/SysStatistical.aspx");
        // The refusal comes as inline script that alerts and then sends the browser to
        // Default.aspx, and it is matched in the raw HTML.
        Assert.Contains("alert('非管理员用户不允许登陆此页面');window.location.href='Default.aspx';", b.Html);
    }
}
