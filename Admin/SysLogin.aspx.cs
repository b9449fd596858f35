/*
 * Serves the admin sign-in form and a guestbook form on one page. A login click sends the account
 * name and two derived forms of the typed password to the SysAccount data layer. It turns the
 * numeric result into an alert, or on success writes the login cookie and goes to Default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Maticsoft.DAL;
using Maticsoft.Model;

public partial class Admin_SysLogin : System.Web.UI.Page
{
    /// <summary>
    /// 系统登陆帐号实体对象
    /// </summary>
    Maticsoft.Model.SysAccount entity = new Maticsoft.Model.SysAccount();
    Maticsoft.DAL.SysAccount dal = new Maticsoft.DAL.SysAccount();
    Maticsoft.DAL.ConCategory categorys = new Maticsoft.DAL.ConCategory();
    Maticsoft.Model.ConGuestBook guest = new Maticsoft.Model.ConGuestBook();
    Maticsoft.DAL.ConGuestBook dalGuest = new Maticsoft.DAL.ConGuestBook();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Only on the first GET: an admin who is already signed in skips the form.
            if (AdminPage.IsLogin)
            {
                Response.Redirect("Default.aspx");
            }
        }
    }

    protected void ib_login_Click(object sender, EventArgs e)
    {
        // The trimmed login password goes through strDES.GetMD5, and also through
        // strDES.EncryptDES with the typed encode password as its second argument.
        int n = dal.ValidationLogin(txt_accountName.Text.Trim(), strDES.GetMD5(txt_LoginPwd.Text.Trim()),
            strDES.EncryptDES(txt_LoginPwd.Text.Trim(), txt_encodePwd.Text.Trim()));

        // 0 means unregistered, 1 success, 2 wrong login password, 3 wrong encode password and 4 a
        // barred account; any other value shows nothing and the form re-renders.
        if (n == 0)
        {
            StrHelper.AlertMsg(Page, "你并没有注册过，请先注册！");
        }
        if (n == 2)
        {
            StrHelper.AlertMsg(Page, "登陆失败，登陆密码错误！");
        }
        if (n == 3)
        {
            StrHelper.AlertMsg(Page, "登陆失败，加密密码错误！");
        }
        if (n == 4)
        {
           StrHelper.AlertMsg(Page, "账号已被管理员禁止登录，请联系管理员！");
        }
        if (n == 1)
        {            
            // The full record is loaded by id so the cookie gets the stored password, not the
            // typed one.
            entity = dal.GetModel(dal.GetAccountIdByName(txt_accountName.Text.Trim()));                        
            // Convert.ToInt32 throws if rbl_Valid has no numeric selection.
            AdminPage.WritePwdCookie(entity.SysAccountId, entity.AccountName, entity.AccountLoginPwd,txt_encodePwd.Text, Convert.ToInt32(rbl_Valid.SelectedValue));
            Response.Redirect("Default.aspx");
                            
        }
    }
    protected void bt_guest_Click(object sender, EventArgs e)
    {
        guest.g_parentId = 0;
        guest.g_Nnames = txt_names.Text.Trim();
        guest.g_Title =txt_title.Text.Trim();
        guest.g_Content = txt_content.Text.Trim();
        guest.g_Email = txt_email.Text.Trim();
        guest.g_URL = txt_url.Text.Trim();
        if (cb_qqh.Checked == true)
        {
            guest.g_Status = "private";
        }
        else
        {
            guest.g_Status = "public";
        }
        // Only one contact field is filled, chosen by the radio value; any other value leaves QQ,
        // photo and MSN unset.
        if (rb_CallAll.SelectedValue.Trim().Equals("qq"))
        {
            guest.g_QQ = txt_CallAll.Text.Trim();
        }
        else if (rb_CallAll.SelectedValue.Trim().Equals("photo"))
        {
            guest.g_Photo = txt_CallAll.Text.Trim();
        }
        else if (rb_CallAll.SelectedValue.Trim().Equals("msn"))
        {
            guest.g_MSN = txt_CallAll.Text.Trim();
        }
        guest.g_CreateTime = DateTime.Now;
        dalGuest.Add(guest);
        // Redirecting after the insert means a browser refresh does not post the entry again.
        Response.Redirect("ConGuestBook.aspx");
    }
    protected void btn_more_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConGuestBook.aspx");
    }
}
