/*
 * Admin diagnostics page. On first load it shows the current user's id, name, stored login
 * password and CurrentEnPwd, and fills four site fields from the WebSetting dictionary. A query
 * button lists dictionary details in GridView1, filtered by type if one is entered. Two buttons
 * run strDES encryption and decryption of entered text, keyed by the current user's CurrentEnPwd.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_SysTest : AdminPage
{
    #region  Dal

    Maticsoft.DAL.SysDict dictDal = new Maticsoft.DAL.SysDict();

    #endregion


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Non-admins are alerted and redirected before any user or dictionary data is shown.
            if (!AdminPage.IsAdminLogin())
            {
                StrHelper.AlertRedirect(this.Page, "非管理员用户不允许登陆此页面", "Default.aspx");
                return;
            }
            TestUserInfo();
            TestDictInfo();

        }
        else if (!AdminPage.IsAdminLogin())
        {
            Response.Redirect("Default.aspx");
        }
    }

    /// <summary>
    /// 测试用户信息
    /// </summary>
    public void TestUserInfo()
    {
        // All four values come from AdminPage static members for the logged-in user.
        txt_userId.Text = AdminPage.CurrentUserId.ToString();
        txt_userName.Text = AdminPage.CurrentUserName;
        txt_loginPwd.Text = AdminPage.CurrentUser.AccountLoginPwd;

        txt_enPwd.Text = AdminPage.CurrentEnPwd;
    }

    /// <summary>
    /// 测试网站参数
    /// </summary>
    public void TestDictInfo()
    {

        DataTable dictDt = dictDal.GetDictDtl("WebSetting");
        foreach (DataRow r in dictDt.Rows)
        {
            // Each row is matched on DictDtlItem against the fixed names 管理员, 管理员邮箱, 网站域名 and QQ,
            // and the matching box gets DictDtlValue1; if two rows share a name, the later row
            // wins.
            if (r["DictDtlItem"].ToString().Equals("管理员"))
            {
                txt_admin.Text = r["DictDtlValue1"].ToString();
            }
            if (r["DictDtlItem"].ToString().Equals("管理员邮箱"))
            {
                txt_email.Text = r["DictDtlValue1"].ToString();
            }
            if (r["DictDtlItem"].ToString().Equals("网站域名"))
            {
                txt_home.Text = r["DictDtlValue1"].ToString();
            }
            if (r["DictDtlItem"].ToString().Equals("QQ"))
            {
                txt_qq.Text = r["DictDtlValue1"].ToString();
            }


        }
    }
    protected void btn_dictQuery_Click(object sender, EventArgs e)
    {
        string dictType = txt_dictType.Text.Trim();
        DataTable dt;
        // An empty type calls the overload without a filter; a null result shows an alert instead
        // of binding.
        if (dictType != "")
        {
            dt = dictDal.GetDictDetailInfo(dictType);

        }
        else
        {
            dt = dictDal.GetDictDetailInfo();
        }
        if (dt != null)
        {
            GridView1.DataSource = dt;
            GridView1.DataBind();
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "没有找到数据，请重新查证是否存在！");
        }
    }
    /// <summary>
    /// 根据字典ID获取字典类型
    /// </summary>
    /// <param name="dictId"></param>
    /// <returns></returns>
    protected string GetDictTypeByDictId(string dictId)
    {
        // dictId must parse as an integer.
        Maticsoft.Model.SysDict sDict = dictDal.GetModel(Convert.ToInt32(dictId));
        return sDict.DictType;
    }

    protected void btn_en_Click(object sender, EventArgs e)
    {
        lbl_enContent.Text = strDES.EncryptDES(txt_enContent.Text.Trim(), AdminPage.CurrentEnPwd.Trim());
    }
    protected void btn_dc_Click(object sender, EventArgs e)
    {
        // This uses the same trimmed CurrentEnPwd key as btn_en_Click, so text from lbl_enContent
        // can be decrypted here.
        lbl_dcContent.Text = strDES.DecryptDES(txt_dcContent.Text.Trim(), AdminPage.CurrentEnPwd.Trim());
    }



}
