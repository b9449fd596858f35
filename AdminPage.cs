/*
 * Guards admin pages with a login cookie and gives page code the signed-in account's details. When
 * a page derived from AdminPage is constructed, IsLogin requires a cookie whose accountId is
 * positive. IsValidLogin then loads that account through CurrentUser and compares its stored
 * password with the cookie's password value, and the page redirects to the status page if either
 * check fails. WritePwdCookie and RemovePwdCookie create and drop the cookie, and every Current*
 * property reads it afresh on each access. CurrentUser and CurrentRoleId also query the database
 * on every access. The other helpers build message markup and look up department names.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using Maticsoft.Model;
using Maticsoft.DAL;
using Custom;


public class AdminPage : System.Web.UI.Page
{
    /// <summary>
    /// Cached cookie prefix, shared by every request in the application domain and filled lazily by
    /// SitePrefix.
    /// </summary>
    private static string _siteprefix;

    /// <summary>
    /// Action标识符(新建、修改、复核)
    /// </summary>
    public static readonly string ACTION_ADD = "Add";
    public static readonly string ACTION_MODIFY = "Modify";
    public static readonly string ACTION_FORECE_MODIFY = "ForceModify";
    public static readonly string ACTION_VIEW = "View";
    public static readonly string ACTION_RE = "Re";
    public static readonly string ACTION_APPROVE = "Approve";
    public static readonly string ACTION_CANCEL = "Cancel";

    /// <summary>
    /// 存放登录信息的Cookie名称
    /// </summary>
    private static readonly string CookiePwd = string.Concat(SitePrefix, "account");

    /// <summary>
    /// 响应错误消息
    /// </summary>
    protected string ResponseMessage = string.Empty;

    /// <summary>
    /// 构造函数
    /// </summary>
    public AdminPage()
    {
        // The check runs in the constructor, so it happens when the page object is created, before
        // any page lifecycle event. IsLogin is tested first, so IsValidLogin, which queries the
        // account, is only reached for a cookie with a positive accountId.
        if (!IsLogin)
        {
            // Response.Redirect with one argument ends the current response after issuing the
            // redirect.
            HttpContext.Current.Response.Redirect("~/Admin/logStatus.aspx");
            return;
        }

        if (!IsValidLogin)
        {
            HttpContext.Current.Response.Redirect("~/Admin/logStatus.aspx");
        }
    }

    /// <summary>
    /// 后台管理页是否已有用户登陆
    /// </summary>
    /// <returns></returns>
    public static bool IsAdminLogin()
    {
        // CurrentRoleId is the smallest role ID found for the user, so any role 1 makes the user
        // an admin. A logged-out visitor yields 0 and a user with no role rows yields 9999, and
        // both return false.
        if (AdminPage.CurrentRoleId == 1)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 根据当前Cookie的状态，判断是否已登陆
    /// </summary>
    public static bool IsLogin
    {
        get
        {
            HttpCookie Pwd = ReadPwdCookie();
            // A missing cookie, or an accountId that does not convert to a value above zero,
            // counts as logged out.
            return (Pwd != null)
                && (StringHelper.StrToInt(Pwd["accountId"], 0) > 0);
        }// end of get
    }

    /// <summary>
    /// Cookie中的登录密码与帐号相符（帐号不存在时为false）
    /// </summary>
    public static bool IsValidLogin
    {
        get
        {
            Maticsoft.Model.SysAccount user = CurrentUser;
            // Only the stored password is trimmed. The cookie's password value, URL-decoded by
            // CurrentLoginPwd, must match it exactly, including case, and a missing account gives
            // false.
            return user != null && user.AccountLoginPwd.Trim().Equals(CurrentLoginPwd);
        }
    }

    /// <summary>
    /// Cookie的前缀
    /// </summary>
    public static string SitePrefix
    {
        get
        {
            if (string.IsNullOrEmpty(_siteprefix))
            {
                // The cookie name becomes this prefix plus "account", built once into CookiePwd
                // when the class is first used.
                _siteprefix = "mini_siteprefix";
            }
            return _siteprefix;
        }
    }

    /// <summary>
    /// 读取存储的Cookie
    /// </summary>
    /// <returns></returns>
    public static HttpCookie ReadPwdCookie()
    {
        // Returns null when the browser sent no cookie of that name; IsLogin tests for that case.
        return HttpContext.Current.Request.Cookies[CookiePwd];
    }

    /// <summary>
    /// 删除存放在客户端的Cookie
    /// </summary>
    /// <returns></returns>
    public static bool RemovePwdCookie()
    {
        HttpCookie Pwd = new HttpCookie(CookiePwd);
        // Clearing the values and appending a same-named cookie with a past expiry makes the
        // browser discard its stored copy. The method always returns true.
        Pwd.Values.Clear();
        // 把过期日期设置为当前时间的一年前
        Pwd.Expires = DateTime.Now.AddYears(-1);

        HttpContext.Current.Response.AppendCookie(Pwd);
        return true;
    }

    /// <summary>
    /// 把验证信息写入Cookie
    /// </summary>
    /// <param name="accountId">用户ID</param>
    /// <param name="accountName">用户名</param>
    /// <param name="password">密码</param>
    /// <param name="enPwd">加密后的密码</param>
    /// <param name="expires">交验期限(分钟)，0为沿用原有期限</param>
    /// <returns></returns>
    public static bool WritePwdCookie(int accountId, string accountName, string password, string enPwd, int expires)
    {
        // Starting from the request's cookie keeps its existing sub-values, notably the stored
        // "expires" minutes, so a later call with expires 0 can renew the same lifetime.
        HttpCookie Pwd = HttpContext.Current.Request.Cookies[CookiePwd];
        if (Pwd == null)
        {
            Pwd = new HttpCookie(CookiePwd);
        }

        // Example: expires 30 stores "30" and sets the expiry to now plus 30 minutes. A later call
        // with 0 reads 30 back and moves the expiry to 30 minutes after that call. With nothing
        // stored, Convert.ToInt32 gives 0 for null, no Expires is set, and the cookie stays a
        // session cookie.
        if (expires > 0)
        {
            Pwd.Values["expires"] = expires.ToString();
            Pwd.Expires = System.DateTime.Now.AddMinutes(expires);
        }
        else
        {
            int expireTime = System.Convert.ToInt32(Pwd.Values["expires"]);
            if (expireTime > 0)
            {
                Pwd.Expires = System.DateTime.Now.AddMinutes(expireTime);
            }
        }
        Pwd.Values["accountId"] = accountId.ToString();
        Pwd.Values["accountName"] = accountName;
        Pwd.Values["password"] = password;
        Pwd.Values["enPwd"] = enPwd;
        // HttpOnly keeps the cookie out of reach of page scripts.
        Pwd.HttpOnly = true;
        HttpContext.Current.Response.AppendCookie(Pwd);

        return true;
    }

    /// <summary>
    /// 取当前用户ID
    /// </summary>
    public static int CurrentUserId
    {
        get
        {
            if (IsLogin)
            {
                HttpCookie Pwd = ReadPwdCookie();
                // IsLogin has already confirmed the cookie exists, so Pwd is not null here.
                return StringHelper.StrToInt(Pwd["accountId"], 0);
            }
            return 0;
        }
    }// end of CurrentUserId


    /// <summary>
    /// 取当前用户名
    /// </summary>
    public static string CurrentUserName
    {
        get
        {
            if (IsLogin)
            {
                HttpCookie Pwd = ReadPwdCookie();
                // Sub-values are URL-decoded when read; CurrentEnPwd and CurrentLoginPwd decode
                // theirs the same way.
                return HttpContext.Current.Server.UrlDecode(Pwd["accountName"]);
            }
            return string.Empty;
        }
    }// end of CurrentUserName


    /// <summary>
    /// 取当前用户密码(加密)
    /// </summary>
    public static string CurrentEnPwd
    {
        get
        {
            if (IsLogin)
            {
                HttpCookie Pwd = ReadPwdCookie();
                return HttpContext.Current.Server.UrlDecode(Pwd["enPwd"]);
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// 取当前用户密码
    /// </summary>
    public static string CurrentLoginPwd
    {
        get
        {
            if (IsLogin)
            {
                HttpCookie Pwd = ReadPwdCookie();
                return HttpContext.Current.Server.UrlDecode(Pwd["password"]);
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// 获得当前用户的角色等级 ，1为超级管理员
    /// </summary>
    public static int CurrentRoleId
    {
        get
        {
            if (IsLogin)
            {
                Maticsoft.DAL.SysRoleOper roleOperBll = new Maticsoft.DAL.SysRoleOper();
                System.Data.DataTable myTable = roleOperBll.GetRoleListByRoleId(CurrentUserId);
                // 9999 is the starting point of a minimum search over the user's role rows. For
                // example, RoleId values 3, 1 and 5 give 1, and no rows leave 9999.
                // GetRoleListByRoleId receives the current user ID, and each RoleId must be stored
                // as an int for the cast to work.
                int roleId = 9999;
                foreach (System.Data.DataRow dr in myTable.Rows)
                {
                    if (roleId > (int)dr["RoleId"])
                    {
                        roleId = (int)dr["RoleId"];
                    }
                }
                return roleId;
            }
            return 0; 
        }
    }

    /// <summary>
    /// 取当前用户信息
    /// </summary>
    public static Maticsoft.Model.SysAccount CurrentUser
    {
        get
        {
            if (IsLogin)
            {
                Maticsoft.DAL.SysAccount sysAccountBll = new Maticsoft.DAL.SysAccount();
                // Each access creates a new data access object and loads the account again, so
                // repeated reads within one request repeat the query.
                return sysAccountBll.GetModel(CurrentUserId);
            }
            return null;
        }
    }


    /// <summary>
    /// 错误提示
    /// </summary>
    /// <param name="error"></param>
    /// <returns></returns>
    public String ShowError(String error)
    {
        // ResponseMessage is replaced, not appended to, so only the latest error or message
        // survives. The text is placed inside the div exactly as given.
        ResponseMessage = "<div class=\"p_error\">";
        ResponseMessage += error;
        ResponseMessage += "</div>";
        return ResponseMessage;
    }

    /// <summary>
    /// 消息提示
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    public String ShowMessage(String message)
    {
        ResponseMessage = "<div class=\"p_message\">";
        ResponseMessage += message;
        ResponseMessage += "</div>";
        return ResponseMessage;
    }

    /// <summary>
    /// 根据部门Id取得部门名称
    /// </summary>
    /// <param name="deptId"></param>
    /// <returns></returns>
    public static String GetDeptNameByDeptiD(int deptId)
    {
        // Department 0 returns the root label without running the query. Otherwise
        // Convert.ToString turns a null result into an empty string.
        string orderSql = "select DeptName from SysPersonnelDept where DeptId=" + deptId;
        if (deptId == 0) return "根";
        return Convert.ToString(Maticsoft.DBUtility.DbHelperSQL.GetSingle(orderSql));
    }

    /// <summary>
    /// 根据人员Id取得部门名称
    /// </summary>
    /// <param name="personId"></param>
    /// <returns></returns>
    public static String GetDeptNameByPersonId(int personId)
    {
        // Takes the department of the first personnel row matching the person ID and returns its
        // name, or an empty string when the result is null.
        string orderSql = "select DeptName from SysPersonnelDept where DeptId=(select top 1 DeptId from SysPersonnel where PerId=" + personId + ")";
        return Convert.ToString(Maticsoft.DBUtility.DbHelperSQL.GetSingle(orderSql));
    }
}
