/*
 * Manages login accounts for administrators, with each account tied to a person picked through a
 * department list and a dependent person list. Registering stores the password twice: as an MD5
 * hash and as a DES encryption keyed by the second password box. Editing loads an account into the
 * form and keeps its id in hf_accountId. A later button click reads that id and saves the changes.
 * Deleting removes the account by the row's id, and every change rebinds or redirects to refresh
 * the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using Maticsoft.Model;
using Maticsoft.DAL;

public class Admin_SysRegion : AdminPage
{
    protected GridView GridView1;
    protected DropDownList ddl_deptList;
    protected DropDownList ddl_personList;
    protected TextBox txt_LoginName;
    protected TextBox txt_LoginPwd;
    protected TextBox txt_LoginPwd_;
    protected TextBox txt_EcodePwd;
    protected TextBox txt_EcidePwd_;
    protected TextBox txt_call;
    protected TextBox txtuser_email;
    protected RadioButtonList rbl_IsValid;
    protected Button ib_reg;
    protected Button ib_Edit;
    protected Button btn_Refresh;
    protected HiddenField hf_accountId;
    protected Label lbl_showAlert;

    Maticsoft.Model.SysAccount entity = new Maticsoft.Model.SysAccount();
    Maticsoft.DAL.SysAccount dal = new Maticsoft.DAL.SysAccount();
    Maticsoft.DAL.SysPersonnelDept dept = new Maticsoft.DAL.SysPersonnelDept();
    Maticsoft.DAL.SysPersonnel person = new Maticsoft.DAL.SysPersonnel();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Non-admins are stopped here on the first request, and postbacks below are also
            // turned away.
            if (!IsAdminLogin())
            {
                StrHelper.AlertRedirect(Page, "非管理员用户不允许登陆此页面", "Default.aspx");
                return;
            }

            Bind_ddl_dept();
            Bind_Gridview();
        }
        else if (!IsAdminLogin())
        {
            Response.Redirect("Default.aspx");
        }
    }
    public void Bind_Gridview()
    {
        // "1=1" is an always-true condition, so every account is listed.
        DataTable dt = dal.GetListDept("1=1").Tables[0];
        GridView1.DataSource = dt;
        GridView1.DataBind();
    }

    protected void ib_reg_Click(object sender, EventArgs e)
    {
        // Account names must be unique; the trimmed name is checked before anything else.
        if (dal.Exists(txt_LoginName.Text.Trim()))
        {
            StrHelper.AlertMsg(Page, "你输入的用户名已经存在，请重新输入！");
            return;
        }
        // "-1" is the placeholder added after binding, so it counts as no person chosen.
        if (ddl_personList.SelectedValue == "" || ddl_personList.SelectedValue == "-1")
        {
            StrHelper.AlertMsg(Page, "请先选择人员！");
            return;
        }
        entity.SysPerId = Convert.ToInt32(ddl_personList.SelectedValue);
        entity.AccountName = txt_LoginName.Text.Trim();
        // The hash uses the untrimmed password, but the encryption uses the trimmed one with
        // txt_EcodePwd as the key. For " abc", the hash is taken of " abc" while "abc" is
        // encrypted.
        entity.AccountLoginPwd = strDES.GetMD5(txt_LoginPwd.Text);
        entity.AccountEnPwd = strDES.EncryptDES(txt_LoginPwd.Text.Trim(), txt_EcodePwd.Text);
        entity.AccountEmail = txtuser_email.Text.Trim();
        entity.AccountPhone = txt_call.Text.Trim();
        entity.CreateTime = DateTime.Now;
        

        // If no radio item is chosen, the account is stored with IsValid 0.
        if (rbl_IsValid.SelectedValue != "")
        {
            entity.IsValid = Convert.ToInt32(rbl_IsValid.SelectedValue);
        }
        else
        {
            entity.IsValid = 0;
        }
        dal.Add(entity);
        Bind_Gridview();
    }

    #region 与DropDownList相关
    public void Bind_ddl_dept()
    {
            DataTable dt = dept.GetList(" 1=1 ").Tables[0];
            ddl_deptList.DataSource = dt;
            ddl_deptList.DataBind();
            // The placeholder is inserted after binding so that it stays at index 0 with value -1.
            ddl_deptList.Items.Insert(0, new ListItem("----请选择----", "-1"));  
         
    }
    protected void ddl_deptList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Converting to int before building the filter means only a number goes into the
        // condition.
        DataTable dt = person.GetList(" DeptId=" + Convert.ToInt32(ddl_deptList.SelectedValue)).Tables[0];
        ddl_personList.DataSource = dt;
        ddl_personList.DataBind();
        ddl_personList.Items.Insert(0, new ListItem("----请选择----", "-1"));
    }

    #endregion
    #region 修改，删除
    /// <summary>
    /// Holds its value only for the current request; hf_accountId carries the id to ib_Edit_Click.
    /// </summary>
    int accountId;
    protected void lb_Edit_Command(object sender, CommandEventArgs e)
    {
        accountId = Convert.ToInt32(e.CommandArgument);
        hf_accountId.Value = accountId.ToString();
        if (accountId > 0)
        {
            // Switches the form to edit mode: register is disabled and save-changes is enabled.
            ib_reg.Enabled = false;
            ib_Edit.Enabled = true;
            entity = dal.GetModel(accountId);
            // The lists are refilled in order: departments first, then the person's department is
            // selected, then the handler is called directly to load that department's people, then
            // the person is selected. FindByValue returns null when a value is missing, so setting
            // Selected then throws.
            Bind_ddl_dept();
            ddl_deptList.Items.FindByValue(person.GetModel(entity.SysPerId).DeptId.ToString()).Selected = true;
            ddl_deptList_SelectedIndexChanged(sender, e);
            ddl_personList.Items.FindByValue(entity.SysPerId.ToString()).Selected = true;
            txt_LoginName.Text = entity.AccountName;
            rbl_IsValid.Items.FindByValue(entity.IsValid.ToString()).Selected = true;
            txt_call.Text = entity.AccountPhone;
            txtuser_email.Text = entity.AccountEmail;
            lbl_showAlert.Text = "如果不修改登录密码，加密密码，请保持为空！<p>提示：修改了登录密码，就要同时修改加密密码！</p>";
            return;
        }
        StrHelper.AlertMsg(Page, "未取到用户唯一Id，请重新加载本页面！");
    }
    protected void lb_Del_Command(object sender, CommandEventArgs e)
    {
        dal.Delete(Convert.ToInt32(e.CommandArgument));
        Bind_Gridview();
    }
    protected void ib_Edit_Click(object sender, EventArgs e)
    {
        // The account is reloaded using the id saved in the hidden field during lb_Edit_Command.
        entity = dal.GetModel(Convert.ToInt32(hf_accountId.Value));
        // The uniqueness check is skipped when the name is unchanged, so an account never clashes
        // with itself.
        if (!txt_LoginName.Text.Trim().Equals(entity.AccountName) && dal.Exists(txt_LoginName.Text.Trim()))
        {
            StrHelper.AlertMsg(Page, "你输入的用户名已经存在，请重新输入！");
            return;
        }
        entity.SysPerId = Convert.ToInt32(ddl_personList.SelectedValue);
        entity.AccountName = txt_LoginName.Text.Trim();
        entity.AccountEmail = txtuser_email.Text.Trim();
        entity.AccountPhone = txt_call.Text.Trim();
        // CreateTime is overwritten with the current time on every save.
        entity.CreateTime = DateTime.Now;
        entity.IsValid = Convert.ToInt32(rbl_IsValid.SelectedValue);
        
        // Both password boxes must be filled for the passwords to change; otherwise the stored
        // hash and encrypted value are kept.
        if (txt_LoginPwd.Text != "" && txt_EcodePwd.Text!="")
        {
            entity.AccountLoginPwd = strDES.GetMD5(txt_LoginPwd.Text);
            entity.AccountEnPwd = strDES.EncryptDES(txt_LoginPwd.Text.Trim(), txt_EcodePwd.Text);
        }
        if (!IsAdminLogin())
        {
            RemovePwdCookie();
        }
        dal.Update(entity);
        // Redirecting reloads the page, which clears the form and returns it to register mode.
        Response.Redirect("SysRegion.aspx");
    }
    protected void btn_Refresh_Click(object sender, EventArgs e)
    {
        Response.Redirect("SysRegion.aspx");
    }
    #endregion 修改，删除
}
