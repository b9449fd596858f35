/*
 * Lists, adds, edits and deletes personnel records through the SysPersonnel DAL, with ddl_deptList
 * filled from the department DAL so each person's department can be picked. The first load checks
 * admin login, then binds the grid and the dropdown; later postbacks only redirect non-admins.
 * lb_Edit_Command puts the chosen id in hf_PerId and fills the form, and ib_Edit_Click reloads
 * that record by the id and saves the form over it. PerNo is kept unique on both add and update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Maticsoft.DAL;
using Maticsoft.Model;

public partial class Admin_SysPersonal : AdminPage
{
    /// <summary>
    /// Page fields live for one request only; hf_PerId alone carries the edit target across
    /// postbacks.
    /// </summary>
    Maticsoft.DAL.SysPersonnel dal = new Maticsoft.DAL.SysPersonnel();
    Maticsoft.Model.SysPersonnel entity = new Maticsoft.Model.SysPersonnel();
    Maticsoft.DAL.SysPersonnelDept deptDal = new Maticsoft.DAL.SysPersonnelDept();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            if (!AdminPage.IsAdminLogin())
            {
                StrHelper.AlertRedirect(this.Page, "非管理员用户不允许登陆此页面", "Default.aspx");
                return;
            }

            Bind_Gridview();
            StrHelper.Bind_ddl_dept(deptDal.GetList(""), ref ddl_deptList);
        }
        else if (!AdminPage.IsAdminLogin())
        {
            Response.Redirect("Default.aspx");
        }
    }

    public void Bind_Gridview()
    {
        DataTable dt = dal.GetList("1=1").Tables[0];
        GridView1.DataSource = dt;
        GridView1.DataBind();
    }
    protected void btn_Add_Click(object sender, EventArgs e)
    {
        // An existing PerNo blocks the insert before any field is read.
        if (dal.Exists(txt_PerNo.Text.Trim()))
        {
            StrHelper.AlertMsg(this.Page, "你输入的唯一标识已经存在，请重新输入！");
            return;
        }
        entity.DeptId = Convert.ToInt32(ddl_deptList.SelectedValue);
        entity.PerName = txt_PerName.Text.Trim();
        entity.PerNation = txt_Nation.Text.Trim();
        entity.PerNativePlace = txt_Native.Text.Trim();
        entity.PerNo = txt_PerNo.Text.Trim();
        entity.PerSex = rbl_Sex.SelectedValue.Trim();
        // A blank birthday box stores null; otherwise the text must parse as a date.
        entity.PerBirthday = txt_BirthDay.Value.Trim() == "" ? (DateTime?)null : Convert.ToDateTime(txt_BirthDay.Value);
        entity.Remark = txt_Remark.Text.Trim();
        // Creator and CreateTime record the current admin and the moment of saving.
        entity.Creator = AdminPage.CurrentUserId;
        entity.CreateTime = DateTime.Now;


        dal.Add(entity);
        Bind_Gridview();
    }
    protected void lb_Edit_Command(object sender, CommandEventArgs e)
    {
        hf_PerId.Value = e.CommandArgument.ToString();
        // An id of zero or less only raises an alert and leaves the form untouched.
        if (Convert.ToInt32(e.CommandArgument) > 0)
        {
            btn_Add.Enabled = false;
            ib_Edit.Enabled = true;
            entity = dal.GetModel(Convert.ToInt32(e.CommandArgument));
            StrHelper.Bind_ddl_dept(deptDal.GetList(""), ref ddl_deptList);
            // FindByValue returns null if the person's DeptId is not among the listed departments,
            // so that department must be listed.
            ddl_deptList.Items.FindByValue(dal.GetModel(Convert.ToInt32(e.CommandArgument)).DeptId.ToString()).Selected = true;
            // A null PerBirthday gives an empty string, which saving turns back into null.
            txt_BirthDay.Value = entity.PerBirthday.ToString();
            txt_Nation.Text = entity.PerNation;
            txt_Native.Text = entity.PerNativePlace;
            txt_PerName.Text = entity.PerName;
            txt_PerNo.Text = entity.PerNo;
            txt_Remark.Text = entity.Remark;
            // PerSex must equal one of the rbl_Sex item values.
            rbl_Sex.Items.FindByValue(entity.PerSex).Selected = true;
            lbl_showAlert.Text = " 提示：不需要修改的，请保持为空！";
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "未取到用户唯一Id，请重新加载本页面！");
        }
    }
    protected void lb_Del_Command(object sender, CommandEventArgs e)
    {
        dal.Delete(Convert.ToInt32(e.CommandArgument));
        Bind_Gridview();
    }
    protected void ib_Edit_Click(object sender, EventArgs e)
    {
        entity = dal.GetModel(Convert.ToInt32(hf_PerId.Value));
        // Uniqueness is checked only when PerNo changed, so resaving a record with its own number
        // passes.
        if (!txt_PerNo.Text.Trim().Equals(entity.PerNo) && dal.Exists(txt_PerNo.Text.Trim()))
        {
            StrHelper.AlertMsg(this.Page, "你输入的唯一标识已经存在，请重新输入！");
            return;
        }
        entity.DeptId = Convert.ToInt32(ddl_deptList.SelectedValue);
        entity.PerName = txt_PerName.Text.Trim();
        entity.PerNation = txt_Nation.Text.Trim();
        entity.PerNativePlace = txt_Native.Text.Trim();
        entity.PerNo = txt_PerNo.Text.Trim();
        entity.PerSex = rbl_Sex.SelectedValue.Trim();
        entity.PerBirthday = txt_BirthDay.Value.Trim() == "" ? (DateTime?)null : Convert.ToDateTime(txt_BirthDay.Value);
        entity.Remark = txt_Remark.Text.Trim();
        // An update also overwrites Creator and CreateTime with the editing admin and the current
        // time.
        entity.Creator = AdminPage.CurrentUserId;
        entity.CreateTime = DateTime.Now;
        dal.Update(entity);
        Bind_Gridview();
    }
    protected void btn_Refresh_Click(object sender, EventArgs e)
    {
        // A fresh request clears the form, hf_PerId and the edit button states.
        this.Response.Redirect("SysPersonal.aspx");
    }
}
