/*
 * Guards every admin page that uses this master: an invalid login clears the cookie and sends the
 * user to SysLogin.aspx, and a valid one shows the current user name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class admin_admin : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!AdminPage.IsValidLogin)
        {
            // The cookie is cleared before redirecting, so a stale cookie cannot keep failing the
            // check.
            AdminPage.RemovePwdCookie();
            Response.Redirect("SysLogin.aspx");
        }
        lbl_userNmae.Text = AdminPage.CurrentUserName;
    }
    public string GetWeb()
    {
        return HttpContext.Current.Request.Url.ToString();
    }

    protected void lb_mailLogin_Click(object sender, EventArgs e)
    {
        StrHelper.OpenNewWindow(Page, 1, Page.ResolveUrl("~/Admin/Common/QQEmailLogin.aspx"), "邮箱登陆", "620", "200", true);
    }
}
