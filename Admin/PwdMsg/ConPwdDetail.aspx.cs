/*
 * Shows one stored password record, looked up by the id in the guid query string. On every load
 * its title, detail, stored password text, input time and category name fill the labels. The
 * password label starts with the stored value. The show button decrypts that value with DES only
 * after the entered key matches the current admin's encryption key.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Maticsoft.DAL;
using Maticsoft.Model;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


public partial class Admin_PwdMsg_ConPwdDetail : AdminPage
{
    private string guid = "";
    private string action = "";    
    private string encodepwd="";
    Maticsoft.Model.ConPassword password = new Maticsoft.Model.ConPassword();
    Maticsoft.DAL.ConPassword dal = new Maticsoft.DAL.ConPassword();
 
    Maticsoft.DAL.ConCategory category = new Maticsoft.DAL.ConCategory();

    protected void Page_Load(object sender, EventArgs e)
    {
        guid = Request.QueryString["guid"] ?? "";
        action = Request.QueryString["action"] ?? "";

        SetValues();
    }
   
    private void SetValues()
    {
        // Convert.ToInt32 throws FormatException when guid is empty or not a number, so the page
        // needs a numeric guid.
        password = dal.GetModel(Convert.ToInt32(guid));
        lbl_title.Text = password.pw_Title;
        lbl_detail.Text = password.pw_Detail;
        if (encodepwd != "")
        {
            lbl_pwd.Text = strDES.DecryptDES(password.pw_ContentPwd, encodepwd);
        }
        else {
            lbl_pwd.Text = password.pw_ContentPwd;
        }
       
        lbl_inputBy.Text = AdminPage.CurrentUserName;
        lbl_date.Text = password.pw_inputTime.ToString();
        // CategoryId is nullable, and .Value throws when the record has no category.
        lbl_category.Text = category.GetModel(password.CategoryId.Value).c_name;
    }

    public void bt_showPwd_click(object sender,EventArgs e)
    {
        if (lbl_showPwd.Text.Trim().Equals(AdminPage.CurrentEnPwd.Trim()))
        {
            // This decrypts the label's current text, so the stored ciphertext must still be in
            // the label when the key is submitted.
            lbl_pwd.Text = strDES.DecryptDES(lbl_pwd.Text.Trim(),lbl_showPwd.Text.Trim());
        }
        else {
            StrHelper.AlertMsg(this.Page,"密码错误！");
        }
    }
}
