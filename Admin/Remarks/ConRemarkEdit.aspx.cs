/*
 * Adds, edits or shows a single remark depending on the action query value, with guid naming the
 * remark to load. Both values are read on every request because btnSave_Click runs on a postback
 * and needs them. On first load the department and category lists are bound before PageDataInit
 * fills the form, so SetValue can select items in them. Saving checks the input with CheckInput,
 * fills the entity from the form, then adds or updates the remark and redirects to the list page.
 * The radio handlers only switch whether the completion-time and password fields can be edited.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Maticsoft.Model;
using Maticsoft.DAL;

public partial class Admin_Remarks_RemarkEdit : AdminPage
{
    Maticsoft.Model.ConRemark entity = new Maticsoft.Model.ConRemark();
    Maticsoft.DAL.ConRemark dalRemark = new Maticsoft.DAL.ConRemark();
    Maticsoft.DAL.ConCategory dalCategory = new Maticsoft.DAL.ConCategory();
    Maticsoft.DAL.SysAccount dalAccount = new Maticsoft.DAL.SysAccount();
    Maticsoft.DAL.SysPersonnel dalPerson = new Maticsoft.DAL.SysPersonnel();
    Maticsoft.DAL.SysPersonnelDept dept = new Maticsoft.DAL.SysPersonnelDept();
    private string guid = "";
    private string action = "";
    private string strMsg = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        action = Request.QueryString["action"] == null ? "" : Request.QueryString["action"];
        guid = Request.QueryString["guid"] == null ? "" : Request.QueryString["guid"];

        if (!IsPostBack)
        {
            StrHelper.Bind_ddl_dept(dept.GetList(""), ref ddl_deptList);
            // The category list holds only categories whose c_parentId is 41.
            StrHelper.Bind_ddl_dept(dalCategory.GetList(" c_parentId=41 "), ref ddl_RemarkCategory);
            PageDataInit();
        }
    }

    private void PageDataInit()
    {
        // An action that matches none of the three constants leaves the form empty.
        if (action.Equals(AdminPage.ACTION_ADD))
        {
            // Keeps the continue box ticked when the previous save redirected back with
            // chkAddContinue=True, ignoring case. Any other value clears it.
            string chkAddContinue = Request.QueryString["chkAddContinue"] == null ? "" : Request.QueryString["chkAddContinue"];
            if (chkAddContinue != "" && chkAddContinue.ToLower().Equals("true"))
            {
                this.chkAddContinue.Checked = true;
            }
            else
            {
                this.chkAddContinue.Checked = false;
            }
            txt_lrry.Text = AdminPage.CurrentUserName;
        }
        else if (action.Equals(AdminPage.ACTION_MODIFY))
        {
            this.chkAddContinue.Enabled = false;
            SetValue(false);
        }
        else if (action.Equals(AdminPage.ACTION_VIEW))
        {
            this.chkAddContinue.Enabled = false;
            SetValue(true);
        }
    }

    /// <summary>
    /// Loads the remark for guid and copies it into the form. A guid that is not an integer makes
    /// Convert.ToInt32 throw.
    /// </summary>
    protected void SetValue(bool isView)
    {
        entity = dalRemark.GetModel(Convert.ToInt32(guid));
        txt_RemarkTitle.Text = entity.RemarkTitle;
        // InputBy is looked up as an account id, and appending "" turns a null name into an empty
        // string.
        txt_lrry.Text = dalAccount.GetAccountNameById(Convert.ToInt32(entity.InputBy)) + "";
        txt_RemarkAddress.Text = entity.RemarkAddress;
        txtTimeFs.Value = entity.RemarkTime.ToString();
        DataSet ds;

        if (Convert.ToInt32(entity.RemarkComplete).ToString() == "1")
        {
            txtTimeWc.Value = entity.RemarkCompleteTime.ToString();
            rdIsSuc1.Checked = true;
            rdIsSuc0.Checked = false;
        }
        else
        {
            rdIsSuc0.Checked = true;
            rdIsSuc1.Checked = false;
        }

        // Only the status "draft" is shown as non-public, with its password filled in and
        // editable. Any other status selects the public option.
        if (entity.RemarkStatue.Trim() == "draft")
        {
            txt_password.Text = entity.RemarkPassWord;
            rdIspublic0.Checked = true;
            rdIspublic1.Checked = false;
            txt_password.Enabled = true;
        }
        else
        {
            rdIspublic1.Checked = true;
            rdIspublic0.Checked = false;
        }

        if (entity.CategoryId != null)
        {
            ddl_RemarkCategory.Items.FindByValue(entity.CategoryId.ToString()).Selected = true;
        }

        // The department is chosen from the person's own department. The person list is then
        // filled with all personnel before the stored person is selected in it.
        if (entity.PersonId != null)
        {
            ddl_deptList.Items.FindByValue(dalAccount.GetDeptIdByPerId(Convert.ToInt32(entity.PersonId)) + "").Selected = true;
            ds = dalPerson.GetList("");
            StrHelper.Bind_ddl_dept(ds, ref ddl_personList);
            ddl_personList.Items.FindByValue(entity.PersonId.ToString()).Selected = true;
        }
        txt_detail.Text = entity.RemarkDetail;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // CheckInput returns an empty string when every check passes. Otherwise the collected
        // messages are shown and nothing is saved.
        if (CheckInput().Equals(""))
        {
            if (action.Equals(AdminPage.ACTION_MODIFY))
            {
                // Modifying starts from the stored record, so fields not on this form keep their
                // values. Adding starts from the new entity the page created.
                entity = dalRemark.GetModel(Convert.ToInt32(guid));
            }

            entity.RemarkTitle = txt_RemarkTitle.Text.Trim();
            // Every save, edits included, records the current user and the current time as input
            // user and input time.
            entity.InputBy = AdminPage.CurrentUserId;
            entity.RemarkInputTime = DateTime.Now;
            entity.CategoryId = Convert.ToInt32(ddl_RemarkCategory.SelectedValue);
            entity.PersonId = Convert.ToInt32(ddl_personList.SelectedValue);


            entity.RemarkAddress = txt_RemarkAddress.Text;
            if (txtTimeFs.Value.Trim() != "")
            {
                entity.RemarkTime = Convert.ToDateTime(txtTimeFs.Value.Trim());
            }
            // Choosing "complete" with an empty completion time matches neither branch. The
            // completion values then stay as loaded, or at their defaults for a new remark.
            if (rdIsSuc1.Checked && txtTimeWc.Value.Trim() != "")
            {
                entity.RemarkCompleteTime = Convert.ToDateTime(txtTimeWc.Value.Trim());
                entity.RemarkComplete = 1;
            }
            else if (rdIsSuc0.Checked)
            {
                entity.RemarkCompleteTime = null;
                entity.RemarkComplete = 0;
            }
            // The password is written only for a draft. A public save leaves whatever password
            // value the entity already had.
            if (rdIspublic0.Checked)
            {
                entity.RemarkStatue = "draft";
                entity.RemarkPassWord = txt_password.Text.Trim();
            }
            else
            {
                entity.RemarkStatue = "public";
            }
            entity.RemarkDetail = txt_detail.Text.Trim();
            if (action.Equals(AdminPage.ACTION_ADD))//新增
            {
                dalRemark.Add(entity);
                // Continuing redirects back to add mode with chkAddContinue=True, which
                // PageDataInit reads to keep the box ticked.
                if (chkAddContinue.Checked)
                {
                    Response.Redirect("ConRemarkEdit.aspx?action=Add&chkAddContinue=True");
                }
                else
                {
                    Response.Redirect("ConRemarkList.aspx");
                }
            }
            else if (action.Equals(AdminPage.ACTION_MODIFY))//修改
            {
                dalRemark.Update(entity);
                Response.Redirect("ConRemarkList.aspx");
            }
        }
        else
        {
            StrHelper.AlertMsg(this.Page, strMsg);
        }

    }
    /// <summary>
    /// Appends one message to strMsg for each failed check: a title shorter than 5 characters, an
    /// empty occurrence time, category "0", or an empty address. For example, a 4-character title
    /// with no address gives two messages.
    /// </summary>
    protected string CheckInput()
    {
        if (txt_RemarkTitle.Text == "" || txt_RemarkTitle.Text.Length < 5)
        {
            strMsg += "请输入标题，或者标题少于3个字符！";
        }
        if (txtTimeFs.Value == "")
        {
            strMsg += "请输入发生时间！";
        }
        if (ddl_RemarkCategory.SelectedValue == "0")
        {
            strMsg += "请选择类别！";
        }
        if (txt_RemarkAddress.Text == "")
        {
            strMsg += "请输入发生地点！";
        }
        return strMsg;
    }
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConRemarkList.aspx");
    }
    protected void rdIsSuc1_CheckedChanged(object sender, EventArgs e)
    {
        txtTimeWc.Disabled = false;
    }
    protected void rdIsSuc0_CheckedChanged(object sender, EventArgs e)
    {
        txtTimeWc.Disabled = true;
    }
    protected void rdIspublic1_CheckedChanged(object sender, EventArgs e)
    {
        txt_password.Enabled = false;
    }
    protected void rdIspublic0_CheckedChanged(object sender, EventArgs e)
    {
        txt_password.Enabled = true;
    }
    protected void ddl_deptList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Fills the person list with only the personnel of the chosen department. A selected value
        // that is not an integer makes Convert.ToInt32 throw.
        DataSet ds = dalPerson.GetList(" DeptId=" + Convert.ToInt32(ddl_deptList.SelectedValue));
        StrHelper.Bind_ddl_dept(ds, ref ddl_personList);
    }
}
