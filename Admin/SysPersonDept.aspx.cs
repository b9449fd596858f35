/*
 * Lists, adds, edits and deletes department records through the SysPersonnelDept DAL, and also
 * offers the department list as parent choices in ddl_deptList. The first load checks admin login,
 * then binds the dropdown and the grid; later postbacks only redirect non-admins. Editing takes
 * two steps: lb_Edit_Command fills the form and stores the row id in hf_deptId, and ib_Edit_Click
 * reloads that row by the stored id and saves the form over it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_SysPersonDept : AdminPage
{
    /// <summary>
    /// Rebuilt on each request, so the id of the row being edited travels in hf_deptId instead.
    /// </summary>
    Maticsoft.Model.SysPersonnelDept entity = new Maticsoft.Model.SysPersonnelDept();
    Maticsoft.DAL.SysPersonnelDept dal = new Maticsoft.DAL.SysPersonnelDept();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            if (!AdminPage.IsAdminLogin())
            {
                StrHelper.AlertRedirect(this.Page, "非管理员用户不允许登陆此页面", "Default.aspx");
                return;
            }
            StrHelper.Bind_ddl_dept(dal.GetList(""), ref ddl_deptList);
            Bind_Gridview();
        }
        else if (!AdminPage.IsAdminLogin())
        {
            Response.Redirect("Default.aspx");
        }
    }

    public void Bind_Gridview()
    {
        // The always-true 1=1 filter lists every department; the grid is rebound after each add,
        // update and delete.
        DataTable dt = dal.GetList(" 1=1 ").Tables[0];
        GridView1.DataSource = dt;
        GridView1.DataBind();
    }
    protected void ib_Add_Click(object sender, EventArgs e)
    {
        // A code that is already stored blocks the insert before any field is read.
        if (dal.Exists(txt_DeptCode.Text.Trim()))
        {
            StrHelper.AlertMsg(this.Page, "你输入的唯一标识已经存在，请重新输入！");
            return;
        }

        entity.SuperDeptId = Convert.ToInt32(ddl_deptList.SelectedValue);
        entity.DeptName = txt_DeptName.Text.Trim();
        entity.DeptCode = txt_DeptCode.Text.Trim();
        // Order comes from StrHelper.GetMaxId, not from the form, and it is recomputed on update
        // too.
        entity.DeptOrder = StrHelper.GetMaxId("DeptOrder", "SysPersonnelDept", 9);
        entity.DeptDesc = txt_DeptDesc.Text.Trim();
        entity.Remark = txt_Remark.Text.Trim();

        // When no validity option is chosen, 0 is stored.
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
    protected void lb_Edit_Command(object sender, CommandEventArgs e)
    {
        // Only the update button stays usable until the page is refreshed.
        ib_reg.Enabled = false;
        ib_Edit.Enabled = true;

        entity = dal.GetModel(Convert.ToInt32(e.CommandArgument));

        hf_deptId.Value = e.CommandArgument.ToString();

        StrHelper.Bind_ddl_dept(dal.GetList(""), ref ddl_deptList);
        // FindByValue returns null if the stored parent id is not in the list, so the parent must
        // be a listed department.
        ddl_deptList.Items.FindByValue(entity.SuperDeptId.ToString()).Selected = true;
        txt_DeptName.Text = entity.DeptName;
        txt_DeptCode.Text = entity.DeptCode;
        txt_DeptDesc.Text = entity.DeptDesc;
        txt_Remark.Text = entity.Remark;

        rbl_IsValid.Items.FindByValue(entity.IsValid.ToString()).Selected = true;

    }
    protected void lb_Del_Command(object sender, CommandEventArgs e)
    {

        dal.Delete(Convert.ToInt32(e.CommandArgument));
        Bind_Gridview();
    }
    protected void ib_Edit_Click(object sender, EventArgs e)
    {

        entity = dal.GetModel(Convert.ToInt32(hf_deptId.Value.Trim()));
        // Uniqueness is checked only when the code changed: saving code A01 unchanged skips
        // Exists, while changing it to an existing B02 is refused.
        if (!txt_DeptCode.Text.Trim().Equals(entity.DeptCode) && dal.Exists(txt_DeptCode.Text.Trim()))
        {
            StrHelper.AlertMsg(this.Page, "你输入的唯一标识已经存在，请重新输入！");
            return;
        }

        entity.SuperDeptId = Convert.ToInt32(ddl_deptList.SelectedValue);
        entity.DeptName = txt_DeptName.Text.Trim();
        entity.DeptCode = txt_DeptCode.Text.Trim();
        entity.DeptOrder = StrHelper.GetMaxId("DeptOrder", "SysPersonnelDept", 9);
        entity.DeptDesc = txt_DeptDesc.Text.Trim();
        entity.Remark = txt_Remark.Text.Trim();

        if (rbl_IsValid.SelectedValue != "")
        {
            entity.IsValid = Convert.ToInt32(rbl_IsValid.SelectedValue);

        }
        else
        {
            entity.IsValid = 0;
        }

        dal.Update(entity);
        Bind_Gridview();

    }
    protected void btn_Refresh_Click(object sender, EventArgs e)
    {
        // A fresh request clears the form, hf_deptId and the button states set during editing.
        this.Response.Redirect("SysPersonDept.aspx");
    }
}
