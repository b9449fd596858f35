/*
 * Lists remarks in a grid, filtered by title, category, person and completion state, and limits
 * non-admin users to the remarks they entered. BindGridview rebuilds the WHERE text from the form
 * each time it is called: on first load, on search, after a successful delete and on paging. Row
 * binding turns the raw status into a display label and shows a password box for non-public rows.
 * The detail command checks that box before opening the detail page in a new window, while add and
 * edit redirect to the edit page with the matching action.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Maticsoft.DAL;

public partial class Admin_Remarks_RemarkList : AdminPage
{
    Maticsoft.Model.ConRemark entity = new Maticsoft.Model.ConRemark();
    Maticsoft.DAL.ConRemark dalRemark = new Maticsoft.DAL.ConRemark();
    Maticsoft.DAL.ConCategory dalCategory = new Maticsoft.DAL.ConCategory();
    Maticsoft.DAL.SysAccount dalAccount = new Maticsoft.DAL.SysAccount();
    Maticsoft.DAL.SysPersonnel dalPerson = new Maticsoft.DAL.SysPersonnel();
    Maticsoft.DAL.SysPersonnelDept dept = new Maticsoft.DAL.SysPersonnelDept();

    public string sql = "";
    public System.Data.DataTable dt = new System.Data.DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Later requests bind only through the search, delete and paging handlers, so other
        // postbacks do not rebind the grid.
        if (!IsPostBack)
        {
            StrHelper.Bind_ddl_dept(dept.GetList(""), ref ddl_deptList);
            StrHelper.Bind_ddl_dept(dalCategory.GetList(" c_parentId=41 "), ref ddl_RemarkCategory);
            BindGridview();
        }
    }

    public void BindGridview()
    {
        string strwhere = " 1=1 ";
        if (txt_Title.Text.Trim() != "")
        {
            // Single quotes are doubled, so a title such as O'Neil becomes O''Neil inside the LIKE
            // pattern.
            strwhere += " and RemarkTitle like '%" + txt_Title.Text.Trim().Replace("'", "''") + "%' ";
        }
        // A category value of "0" means no category filter, and an empty or "0" person value means
        // no person filter.
        if (ddl_RemarkCategory.SelectedValue != "0")
        {
            strwhere += " and CategoryId=" + ddl_RemarkCategory.SelectedValue;
        }
        if (ddl_personList.SelectedValue != "" && ddl_personList.SelectedValue != "0")
        {
            strwhere += " and PersonId=" + ddl_personList.SelectedValue;
        }
        // When neither completion radio is checked, no completion filter is added.
        if (rdIsSuc1.Checked)
        {
            strwhere += " and RemarkComplete=1 ";
        }
        else if (rdIsSuc0.Checked)
        {
            strwhere += " and RemarkComplete=0 ";
        }
        // Non-admin users see only rows whose InputBy equals their own user id.
        if (!AdminPage.IsAdminLogin())
        {
            strwhere += " and InputBy=" + AdminPage.CurrentUserId;
        }

        dt = dalRemark.GetList(strwhere).Tables[0];
        GridView1.DataSource = dt;
        GridView1.DataBind();
    }

    protected string GetCategoryName(string id)
    {
        return dalCategory.GetTitleByID(id);
    }
    protected string GetPersonName(string id)
    {
        // Appending "" turns a null name into an empty string.
        return dalAccount.GetPerNameByAccountId(Convert.ToInt32(id)) + "";
    }

    protected void lk_Query_ReamarkDetail(Object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // CommandArgument carries the remark id, and CommandName carries the grid row index used
        // to find that row's password box.
        entity = dalRemark.GetModel(Convert.ToInt32(e.CommandArgument));
        if (entity.RemarkStatue.Trim().Equals("public"))
        {
            StrHelper.OpenNewWindow(this.Page, 1, "ConRemarkDetail.aspx?guid=" + e.CommandArgument.ToString(), "备忘详情查看", "800", "500", true);
        }
        else
        {
            TextBox txt_password = (TextBox)GridView1.Rows[Convert.ToInt32(e.CommandName)].FindControl("txt_password");
            if (txt_password.Text.Trim() == "")
            {
                StrHelper.AlertMsg(this.Page, "请输入密码！");
            }
            else
            {
                // Both sides are trimmed before the compare. On a match the box is cleared and the
                // detail page opens; otherwise an alert is shown.
                if (txt_password.Text.Trim().Equals(entity.RemarkPassWord.Trim()))
                {
                    txt_password.Text = "";
                    StrHelper.OpenNewWindow(this.Page, 1, "ConRemarkDetail.aspx?guid=" + e.CommandArgument.ToString(), "备忘详情查看", "800", "500", true);
                }
                else
                {
                    StrHelper.AlertMsg(this.Page, "密码错误！");
                }
            }
        }
    }

    protected void GridView1_RowDataBound(Object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lbl = (Label)e.Row.FindControl("lbl_status");
            // Any status other than "public" is labelled as encrypted and gets a visible password
            // box, which the detail command reads.
            if (lbl.Text.Trim().Equals("public"))
            {
                lbl.Text = "公开";
            }
            else
            {
                lbl.Text = "加密";
                TextBox textBox = (TextBox)e.Row.FindControl("txt_password");
                textBox.Visible = true;
            }
        }
    }
    protected void btn_search_Click(object sender, EventArgs e)
    {
        BindGridview();
    }
    protected void BtnAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConRemarkEdit.aspx?action=Add");
    }

    protected void LBEdit_Command(object sender, CommandEventArgs e)
    {
        Response.Redirect("ConRemarkEdit.aspx?action=Modify&guid=" + e.CommandArgument);
    }

    protected void LBDel_Command(object sender, CommandEventArgs e)
    {

        // The grid is bound again only when Delete reports success.
        bool result = dalRemark.Delete(Convert.ToInt32(e.CommandArgument));
        if (result)
        {
            StrHelper.AlertMsg(this.Page, "删除成功");
            BindGridview();
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "删除失败");
        }
    }
    protected void ddl_deptList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Fills the person list with the chosen department's personnel. A selected value that is
        // not an integer makes Convert.ToInt32 throw.
        DataSet ds = dalPerson.GetList(" DeptId=" + Convert.ToInt32(ddl_deptList.SelectedValue));
        StrHelper.Bind_ddl_dept(ds, ref ddl_personList);
    }
    protected void GridView1_PageIndexChanging(Object sender, GridViewPageEventArgs e)
    {
        // Setting PageIndex alone does not redraw the rows, so the grid is bound again for the new
        // page.
        GridView1.PageIndex = e.NewPageIndex;
        BindGridview();
    }
}
