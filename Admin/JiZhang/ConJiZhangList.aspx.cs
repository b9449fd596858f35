/*
 * Shows a paged list of income and expense entries that the user can filter, open, edit and
 * delete. GetSql turns the filter controls into a condition string; the first load, the search
 * handler and the delete handler use it to set the pager's record count, and GridviewBind uses it
 * to fetch the rows and bind one page to Repeater1. The pager's CurrentPageIndex and RecordCount
 * are state shared between these handlers, so each place that changes the filters sets the count
 * before rebinding. The edit, add, query and statistics actions redirect to other pages.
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
using Wuqi.Webdiyer;
using Maticsoft.Model;

public partial class Admin_JiZhang_ConJiZhangList : AdminPage
{
    public string sql = "";
    /// <summary>
    /// Holds every matching row from the last GridviewBind call, not only the rows on the current
    /// page.
    /// </summary>
    public DataTable dt = new DataTable();
    public DataTable dtree = new DataTable();
    Maticsoft.Model.ConJiZhang jiZhang = new Maticsoft.Model.ConJiZhang();
    Maticsoft.DAL.ConCategory lpjCategory = new Maticsoft.DAL.ConCategory();
    Maticsoft.DAL.ConJiZhang lJiZhang = new Maticsoft.DAL.ConJiZhang();
    Maticsoft.DAL.SysAccount laccount = new Maticsoft.DAL.SysAccount();
    Maticsoft.DAL.SysPersonnelDept dept = new Maticsoft.DAL.SysPersonnelDept();
    Maticsoft.DAL.SysPersonnel person = new Maticsoft.DAL.SysPersonnel();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The dropdowns are set only on the first request; later postbacks keep the dropdown items
        // from view state. The record count is set here and again on each search or delete.
        if (!IsPostBack)
        {
            StrHelper.GetDistinctCategory("ConJiZhang", ref ddl_category);
            
            StrHelper.Bind_ddl_dept(dept.GetList(""), ref ddl_deptList);
            AspNetPager1.RecordCount = lJiZhang.GetList(GetSql()).Tables[0].Rows.Count;
            GridviewBind();
        }
    }

    /// <summary>
    /// Builds a condition that always starts with " 1=1 ", so each filter can be added with " and
    /// ". For example, year 2020 with the income option checked gives " 1=1  and jz_year=2020 and
    /// jz_type=1". Non-numeric year, month or list values make Convert.ToInt32 or int.Parse throw a
    /// FormatException.
    /// </summary>
    protected string GetSql()
    {
        string sql = " 1=1 ";
        if (txt_year.Text != "")
        {
            sql += " and jz_year=" + Convert.ToInt32(txt_year.Text);
        }
        if (txt_month.Text != "")
        {
            sql += " and jz_month=" + Convert.ToInt32(txt_month.Text);
        }
        // A value of "0" or an empty value adds no person filter; the list is empty until a
        // department is chosen.
        if (ddl_personList.SelectedValue != "0" && !ddl_personList.SelectedValue.Equals(""))
        {
            sql += " and personId=" + Convert.ToInt32(ddl_personList.SelectedValue);
        }
        if (ddl_category.SelectedValue != "0")
        {
            sql += " and CategoryId=" + int.Parse(ddl_category.SelectedValue);
        }
        // Income is jz_type 1 and expense is jz_type 0; if neither option is checked, both kinds
        // are listed.
        if (rb_QueryShouru.Checked)
        {
            sql = sql + " and jz_type=1";
        }
        if (rb_QueryZhichu.Checked)
        {
            sql = sql + " and jz_type=0";
        }
        // Users who are not administrators only see entries whose InputBy is their own id.
        if (!IsAdminLogin())
        {
            sql += " and InputBy=" + AdminPage.CurrentUserId;
        }
        return sql;
    }

    /// <summary>
    /// Loads every matching row, newest jz_id first, and lets PagedDataSource cut out the current
    /// page.
    /// </summary>
    public void GridviewBind()
 {
     PagedDataSource pds = new PagedDataSource();
     pds.AllowPaging = true;
     pds.PageSize = AspNetPager1.PageSize;
     // The pager counts pages from 1 and PagedDataSource counts from 0. With page 3 and a page
     // size of 10, the index is 2 and rows 21 to 30 are shown.
     pds.CurrentPageIndex = AspNetPager1.CurrentPageIndex - 1;
   
     dt = lJiZhang.GetList(GetSql()+" order by jz_id desc ").Tables[0];
     pds.DataSource = dt.DefaultView;
     Repeater1.DataSource = pds;
     Repeater1.DataBind();
 }

    protected void AspNetPager1_PageChanged(object src, EventArgs e)
 {
     GridviewBind();
 }

    /// <summary>
    /// Copies the sixteen listed columns from the given rows into a new table, in the order the
    /// rows are given. If a source row lacks any of these columns, the DataRow indexer throws an
    /// ArgumentException.
    /// </summary>
    protected DataTable CreateDataTable(DataRow[] dataRows)
 {
     DataTable tbl = new DataTable();
     tbl.Columns.Add("jz_id", typeof(int));
     tbl.Columns.Add("user_Id", typeof(int));
     tbl.Columns.Add("jz_type", typeof(int));
     tbl.Columns.Add("jz_xgry", typeof(string));
     tbl.Columns.Add("jz_date", typeof(DateTime));
     tbl.Columns.Add("jz_money", typeof(decimal));
     tbl.Columns.Add("jz_description", typeof(string));
     tbl.Columns.Add("jz_CategoryId", typeof(string));
     tbl.Columns.Add("jz_status", typeof(string));
     tbl.Columns.Add("jz_possword", typeof(string));
     
     tbl.Columns.Add("jz_xf_xffs", typeof(int));
     tbl.Columns.Add("jz_xf_address", typeof(string));
     tbl.Columns.Add("jz_xf_type", typeof(int));
     tbl.Columns.Add("jz_RemarkId", typeof(int));
     tbl.Columns.Add("jz_year", typeof(int));
     tbl.Columns.Add("jz_month", typeof(int));
     DataRow row;
     foreach (DataRow dataRow in dataRows)
     {
            row = tbl.NewRow();
            row["jz_id"] = dataRow["jz_id"];
            row["user_Id"] = dataRow["user_Id"];
            row["jz_type"] = dataRow["jz_type"];
          
            row["jz_xgry"] = dataRow["jz_xgry"];
            row["jz_date"] = dataRow["jz_date"];
            row["jz_money"] = dataRow["jz_money"];
            row["jz_description"] = dataRow["jz_description"];
            row["jz_CategoryId"] = dataRow["jz_CategoryId"];
            row["jz_status"] = dataRow["jz_status"];
            row["jz_possword"] = dataRow["jz_possword"];
            
            row["jz_xf_xffs"] = dataRow["jz_xf_xffs"];
            row["jz_xf_address"] = dataRow["jz_xf_address"];
            row["jz_xf_type"] = dataRow["jz_xf_type"];
            row["jz_RemarkId"] = dataRow["jz_RemarkId"];
            row["jz_year"] = dataRow["jz_year"];
            row["jz_month"] = dataRow["jz_month"];
            tbl.Rows.Add(row);
     }
     return tbl;
 }

    protected void LBEdit_Command(object sender, CommandEventArgs e)
    {
        // Passes the clicked entry's id as the guid parameter, with action=Modify so the edit page
        // loads that entry.
        Response.Redirect("ConJiZhangEdit.aspx?action=Modify&guid=" + e.CommandArgument + "");
    }

    protected void LBDel_Command(object sender, CommandEventArgs e)
    {
        // The id comes from the clicked row's CommandArgument; an alert reports success or
        // failure.
        if (lJiZhang.Delete(Convert.ToInt32(e.CommandArgument)))
        {
            StrHelper.AlertMsg(this.Page, "删除成功");
            // Recounts and rebinds so the deleted entry leaves the current page.
            AspNetPager1.RecordCount = lJiZhang.GetList(GetSql()).Tables[0].Rows.Count;
            GridviewBind();
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "删除失败");
        }
    }
    protected void lb_Query_Command(object sender, CommandEventArgs e)
    {
        // Opens the detail page for the clicked entry in a new 700 by 350 window instead of
        // leaving the list.
        StrHelper.OpenNewWindow(this.Page, 1, "ConJiZhangDetail.aspx?jzId=" + e.CommandArgument.ToString(), "账簿详细信息查询", "700", "350", true);
    }

    protected string GetCategoryName(string id)
    {
        return lpjCategory.GetTitleByID(id);
    }
    protected string GetPersonName(string id)
    {
        return laccount.GetPerNameByPerId(Convert.ToInt32(id));
    }
    protected string GetAccountName(string id)
    {
        return laccount.GetAccountNameById(Convert.ToInt32(id));
    }
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Goes back to page 1 before recounting, so a search with fewer results cannot leave the
        // pager past its last page.
        AspNetPager1.CurrentPageIndex = 1;
        AspNetPager1.RecordCount = lJiZhang.GetList(GetSql()).Tables[0].Rows.Count;
        GridviewBind();
    }
    protected void BtnAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConJiZhangEdit.aspx?action=Add");
    }

    /// <summary>
    /// Shows the stored status as a label: "public" becomes 公开 (public), and any other value
    /// becomes 加密 (encrypted).
    /// </summary>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lbl_status = (Label)e.Row.FindControl("lbl_status");

            if (lbl_status.Text.Trim().Equals("public"))
            {
                lbl_status.Text = "公开";
            }
            else
            {
                lbl_status.Text = "加密";
                // The password box is shown only for entries that are not public.
                TextBox txt_password = (TextBox)e.Row.FindControl("txt_password");
                txt_password.Visible = true;
            }
        }
    }
    /// <summary>
    /// Runs the same steps as the search button, including the reset to page 1.
    /// </summary>
    protected void bt_Query_Click(object sender, EventArgs e)
    {
        btn_search_Click(sender, e);
    }
    protected void BtnStaticImg_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConJiZhangQuery.aspx");
    }
    protected void BtnStatic_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConJiZhangStatistics.aspx");
    }
    protected void ddl_deptList_SelectedIndexChanged(object sender, EventArgs e)
    {
        Maticsoft.DAL.SysPersonnel person = new Maticsoft.DAL.SysPersonnel();
        // Lists only the personnel of the chosen department and rebinds the person dropdown, so a
        // person picked earlier is cleared.
        DataSet ds = person.GetList(" DeptId=" + Convert.ToInt32(ddl_deptList.SelectedValue));
        StrHelper.Bind_ddl_dept(ds, ref ddl_personList);
    }
}
