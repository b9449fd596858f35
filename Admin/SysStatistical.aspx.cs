/*
 * Checks only that the user is an administrator; on every request, including postbacks, anyone
 * else gets an alert and is sent to Default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Maticsoft.Model;
using Maticsoft.DAL;

public class Admin_SysStatistical : AdminPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsAdminLogin())
        {
            StrHelper.AlertRedirect(Page, "非管理员用户不允许登陆此页面", "Default.aspx");
        }
    }
}
