/*
 * Totals ledger amounts from two database views, view_ShouRu for income and view_ZhiChu for
 * expense, and writes the sums into text boxes on the page. On the first request it fills the year
 * list from the distinct jz_year values in ConJiZhang, plus the department list and the category
 * tree. Picking a year refills the month list, and picking a department refills the person list.
 * Each of the four query buttons builds a SQL string from some of those selections, runs it
 * through DbHelperSQL.Query, and adds up the jz_money column into sumSr or sumZc. The rb_JieYu,
 * rb_ShouRu and rb_ZhiChu radio buttons each guard their own block and decide whether income,
 * expense or both are queried and shown.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Maticsoft.Model;
using Maticsoft.DAL;
using Maticsoft.DBUtility;

public partial class Admin_JiZhang_ConJiZhangQuery : AdminPage
{
    /// <summary>
    /// Running total of jz_money over the income rows returned in this request; it starts at zero
    /// because a new page object serves each request.
    /// </summary>
    decimal sumSr;
    /// <summary>
    /// Running total of jz_money over the expense rows returned in this request.
    /// </summary>
    decimal sumZc;

    Maticsoft.Model.ConJiZhang jizhang = new Maticsoft.Model.ConJiZhang();
    Maticsoft.DAL.ConJiZhang ljizhang = new Maticsoft.DAL.ConJiZhang();
    /// <summary>
    /// Supplies the department list on first load.
    /// </summary>
    Maticsoft.DAL.SysPersonnelDept dept = new Maticsoft.DAL.SysPersonnelDept();
    /// <summary>
    /// Supplies the person list once a department is chosen, filtered by DeptId.
    /// </summary>
    Maticsoft.DAL.SysPersonnel person = new Maticsoft.DAL.SysPersonnel();
    /// <summary>
    /// Supplies the flat category table that MakeTree turns into the category tree list.
    /// </summary>
    Maticsoft.DAL.ConCategory category = new Maticsoft.DAL.ConCategory();

    DataTable dt = new DataTable();
    /// <summary>
    /// Holds the latest income result and is overwritten by each income query.
    /// </summary>
    DataTable dtSr = new DataTable();
    /// <summary>
    /// Holds the latest expense result and is overwritten by each expense query.
    /// </summary>
    DataTable dtZc = new DataTable();
    /// <summary>
    /// Reused as the buffer for every query string; each block reassigns it before appending
    /// filters.
    /// </summary>
    string sql = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Lists are built only on the first request, so postbacks keep the user's selections
        // instead of rebuilding the lists.
        if (!this.IsPostBack)
        {
            // BindDropDataList only inserts, so the list is emptied first to avoid duplicate
            // entries.
            ddl_year.Items.Clear();
            this.BindDropDataList(ddl_year, "year");
            // BindDropDataList always inserts the "-1" placeholder, so FindByValue finds an item
            // here.
            this.ddl_year.Items.FindByValue("-1").Selected = true;

            #region 部门、类别绑定
            //绑定部门
            StrHelper.Bind_ddl_dept(dept.GetList(""), ref ddl_deptList);

            //绑定类别
            StrHelper.MakeTree(category.GetList("").Tables[0], "c_parentId", "0", "c_id", "c_name", ref ddl_treeList, -1);

            #endregion
        }
    }

    #region 绑定年、月下拉列表 public void BindDropDataList(DropDownList dropName, string type)

    /// <summary>
    /// Fills a drop-down with a "--请选择--" placeholder of value "-1" at index 0, then the query rows
    /// in descending order. With type "year" it loads distinct years. Any other type is parsed as a
    /// year and loads that year's distinct months. For months 3 and 1, the items become "-1", "3",
    /// "1".
    /// </summary>
    public void BindDropDataList(DropDownList dropName, string type)
    {
        string strSql = "";
        if (type.Equals("year"))
        {
            strSql = "select distinct jz_year from ConJiZhang order by jz_year desc ";
        }
        else
        {
            // Any non-"year" type must be an integer string or Convert.ToInt32 throws. The year
            // placeholder passes "-1", which asks for jz_year=-1, so the month list normally ends
            // up holding only its placeholder.
            strSql = " select distinct jz_month from ConJiZhang where jz_year=" + Convert.ToInt32(type) + "  order by jz_month desc";//每次选择年之后，把月下拉框的数据源绑定在一起，这样月下拉框显示的数据时刚刚绑定的数据，而不是上次绑定的数据

        }
        DataTable dtTemp = DbHelperSQL.Query(strSql).Tables[0];
        dropName.Items.Insert(0, new ListItem("--请选择--", "-1"));
        if (dtTemp != null)
        {
            // The index is 1-based so that row i-1 lands just after the placeholder at index 0.
            for (int i = 1; i <= dtTemp.Rows.Count; i++)
            {
                if (type.Equals("year"))
                {
                    dropName.Items.Insert(i, new ListItem(dtTemp.Rows[i - 1]["jz_year"].ToString(), dtTemp.Rows[i - 1]["jz_year"].ToString()));
                }
                else
                {
                    dropName.Items.Insert(i, new ListItem(dtTemp.Rows[i - 1]["jz_month"].ToString(), dtTemp.Rows[i - 1]["jz_month"].ToString()));
                }
            }
        }
    } 
    #endregion

    #region 切换年份，显示对应月度数据
    protected void ddl_year_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The list is cleared first because BindDropDataList only inserts, and the months of the
        // previous year would otherwise remain.
        this.ddl_month.Items.Clear();
        // The selected year value, including the "-1" placeholder, is passed as the type argument.
        this.BindDropDataList(ddl_month, this.ddl_year.SelectedValue);
    } 
    #endregion
    #region 查询数据
    /// <summary>
    /// Combined query: it applies year, month, person and category together, and leaves out each
    /// one that is unset. "where 1=1" lets every filter be appended uniformly with " and ". The
    /// result goes to txt_Value.
    /// </summary>
    protected void lb_Quary_Click(object sender, EventArgs e)
    {
        //查询收入与支出
        if (rb_JieYu.Checked == true)
        {
            //收入
            sql = "select * from view_ShouRu where 1=1 ";
            if (ddl_year.SelectedValue != "-1")
            {
                sql = sql + " and jz_year= " + Convert.ToInt32(ddl_year.SelectedValue);
                // The month filter sits inside the year check, so a month chosen without a year is
                // ignored.
                if (ddl_month.SelectedValue != "-1")
                {
                    sql = sql + " and jz_month =" + Convert.ToInt32(ddl_month.SelectedValue);
                }

            }
            // An empty or "0" SelectedValue means no person was chosen, and the filter is left out. Any
            // other value must parse as an int, or Convert.ToInt32 throws.
            if (ddl_personList.SelectedValue != "" && ddl_personList.SelectedValue != "0")
            {
                sql = sql + " and InputBy=" + Convert.ToInt32(ddl_personList.SelectedValue);
            }
            // An empty category value means no category was chosen. Any other value must parse as
            // an int.
            if (ddl_treeList.SelectedValue != "")
            {
                sql = sql + " and CategoryId=" + Convert.ToInt32(ddl_treeList.SelectedValue);
            }
            dtSr = DbHelperSQL.Query(sql).Tables[0];
            foreach (DataRow dr in dtSr.Rows)
            {
                // jz_money goes through ToString before Convert.ToDecimal. A null column gives an
                // empty string, which Convert.ToDecimal rejects with a FormatException.
                sumSr = sumSr + Convert.ToDecimal(dr["jz_money"].ToString());
            }

            //支出
            sql = "select * from view_ZhiChu where 1=1 ";
            if (ddl_year.SelectedValue != "-1")
            {
                sql = sql + " and jz_year= " + Convert.ToInt32(ddl_year.SelectedValue);
                if (ddl_month.SelectedValue != "-1")
                {
                    sql = sql + " and jz_month =" + Convert.ToInt32(ddl_month.SelectedValue);
                }

            }
            if (ddl_personList.SelectedValue != "" && ddl_personList.SelectedValue != "0")
            {
                sql = sql + " and InputBy=" + Convert.ToInt32(ddl_personList.SelectedValue);
            }
            if (ddl_treeList.SelectedValue != "")
            {
                sql = sql + " and CategoryId= " + Convert.ToInt32(ddl_treeList.SelectedValue);
            }

            dtZc = DbHelperSQL.Query(sql).Tables[0];
            foreach (DataRow dr in dtZc.Rows)
            {
                sumZc = sumZc + Convert.ToDecimal(dr["jz_money"].ToString());
            }
            // The balance is sumSr + sumZc with no subtraction, so whether it reads as income
            // minus expense depends on the sign that expense amounts carry in view_ZhiChu. For
            // example, 500 and -200 show 300, while 500 and 200 show 700.
            txt_Value.Text = "收入[ " + sumSr + " ]支出[ " + sumZc + " ]结余[ " + (sumSr + sumZc).ToString() + " ]";
        }
        //查询收入
        if (rb_ShouRu.Checked == true)
        {
            sql = "select * from view_ShouRu where 1=1 ";
            if (ddl_year.SelectedValue != "-1")
            {
                sql = sql + " and jz_year= " + Convert.ToInt32(ddl_year.SelectedValue);
                if (ddl_month.SelectedValue != "-1")
                {
                    sql = sql + " and jz_month =" + Convert.ToInt32(ddl_month.SelectedValue);
                }
            }

            if (ddl_personList.SelectedValue != "" && ddl_personList.SelectedValue != "0")
            {
                sql = sql + " and InputBy=" + Convert.ToInt32(ddl_personList.SelectedValue);
            }
            if (ddl_treeList.SelectedValue != "")
            {
                sql = sql + " and CategoryId= " + Convert.ToInt32(ddl_treeList.SelectedValue);
            }
            dtSr = DbHelperSQL.Query(sql).Tables[0];
            foreach (DataRow dr in dtSr.Rows)
            {
                sumSr = sumSr + Convert.ToDecimal(dr["jz_money"].ToString());
            }

            txt_Value.Text = "收入[ " + sumSr + " ]";
        }
        //查询支出
        if (rb_ZhiChu.Checked == true)
        {

            sql = "select * from view_ZhiChu where 1=1 ";
            if (ddl_year.SelectedValue != "-1")
            {
                sql = sql + " and jz_year= " + Convert.ToInt32(ddl_year.SelectedValue);
                if (ddl_month.SelectedValue != "-1")
                {
                    sql = sql + " and jz_month =" + Convert.ToInt32(ddl_month.SelectedValue);
                }
            }

            if (ddl_personList.SelectedValue != "" && ddl_personList.SelectedValue != "0")
            {
                sql = sql + " and InputBy= " + Convert.ToInt32(ddl_personList.SelectedValue);
            }
            if (ddl_treeList.SelectedValue != "")
            {
                sql = sql + " and CategoryId=" + Convert.ToInt32(ddl_treeList.SelectedValue);
            }
            dtZc = DbHelperSQL.Query(sql).Tables[0];
            foreach (DataRow dr in dtZc.Rows)
            {
                sumZc = sumZc + Convert.ToDecimal(dr["jz_money"].ToString());
            }

            txt_Value.Text = "支出[ " + sumZc + " ]";
        }

    }
    #endregion


    #region 按照时间查询统计数据 protected void lb_Date_Click(object sender, EventArgs e)
    /// <summary>
    /// Totals by period only: it filters on year and optional month and ignores the person and
    /// category selections. The result goes to txt_TimeValue.
    /// </summary>
    protected void lb_Date_Click(object sender, EventArgs e)
    {
        //如果年份没有选择，提示
        if (this.ddl_year.SelectedValue == "-1")
        {
            StrHelper.AlertMsg(this.Page, "请选择你要查询的年份！");
            return;
        }

        //查询收入与支出
        if (rb_JieYu.Checked == true)
        {
            //收入
            sql = "select * from view_ShouRu where jz_year= " + Convert.ToInt32(ddl_year.SelectedValue);
            // The month is optional; "-1" leaves the whole year.
            if (ddl_month.SelectedValue != "-1")
            {
                sql = sql + " and jz_month =" + Convert.ToInt32(ddl_month.SelectedValue);
            }
            dtSr = DbHelperSQL.Query(sql).Tables[0];
            foreach (DataRow dr in dtSr.Rows)
            {
                sumSr = sumSr + Convert.ToDecimal(dr["jz_money"].ToString());
            }

            //支出
            sql = "select * from view_ZhiChu where jz_year= " + Convert.ToInt32(ddl_year.SelectedValue);
            if (ddl_month.SelectedValue != "-1")
            {
                sql = sql + " and jz_month =" + Convert.ToInt32(ddl_month.SelectedValue);
            }
            dtZc = DbHelperSQL.Query(sql).Tables[0];
            foreach (DataRow dr in dtZc.Rows)
            {
                sumZc = sumZc + Convert.ToDecimal(dr["jz_money"].ToString());
            }

            // Shows the totals and sumSr + sumZc in the same format as lb_Quary_Click, with the
            // same sign rule for the balance.
            this.txt_TimeValue.Text = "收入[ " + sumSr + " ]支出[ " + sumZc + " ]结余[ " + (sumSr + sumZc).ToString() + " ]";
        }
        //查询收入
        if (rb_ShouRu.Checked == true)
        {

            sql = "select * from view_ShouRu where jz_year= " + Convert.ToInt32(ddl_year.SelectedValue);
            if (ddl_month.SelectedValue != "-1")
            {
                sql = sql + " and jz_month =" + Convert.ToInt32(ddl_month.SelectedValue);
            }
            dtSr = DbHelperSQL.Query(sql).Tables[0];
            foreach (DataRow dr in dtSr.Rows)
            {
                sumSr = sumSr + Convert.ToDecimal(dr["jz_money"].ToString());
            }


            this.txt_TimeValue.Text = "收入[ " + sumSr + " ]";

        }
        //查询支出
        if (rb_ZhiChu.Checked == true)
        {

            sql = "select * from view_ZhiChu where jz_year= " + Convert.ToInt32(ddl_year.SelectedValue);
            if (ddl_month.SelectedValue != "-1")
            {
                sql = sql + " and jz_month =" + Convert.ToInt32(ddl_month.SelectedValue);
            }
            dtZc = DbHelperSQL.Query(sql).Tables[0];
            foreach (DataRow dr in dtZc.Rows)
            {
                sumZc = sumZc + Convert.ToDecimal(dr["jz_money"].ToString());
            }
            txt_TimeValue.Text = "支出[ " + sumZc + " ]";
        }

    }
    #endregion
    #region 按人员查询 protected void lb_person_Click(object sender, EventArgs e)

    /// <summary>
    /// Totals by person only: it filters on InputBy alone and ignores year, month and category. The
    /// result goes to txt_RyValue.
    /// </summary>
    protected void lb_person_Click(object sender, EventArgs e)
    {
        // An empty or "0" value means no person has been picked from the department's list.
        if (ddl_personList.SelectedValue != "" && ddl_personList.SelectedValue != "0")
        {
            //查询选中人的账目
            //收入与支出
            if (rb_JieYu.Checked == true)
            {
                //收入
                sql = "select * from view_ShouRu where InputBy=" + Convert.ToInt32(ddl_personList.SelectedValue);
                dtSr = DbHelperSQL.Query(sql).Tables[0];
                foreach (DataRow dr in dtSr.Rows)
                {
                    sumSr = sumSr + Convert.ToDecimal(dr["jz_money"].ToString());
                }

                //支出
                sql = "select * from view_ZhiChu where InputBy=" + Convert.ToInt32(ddl_personList.SelectedValue);


                dtZc = DbHelperSQL.Query(sql).Tables[0];
                foreach (DataRow dr in dtZc.Rows)
                {
                    sumZc = sumZc + Convert.ToDecimal(dr["jz_money"].ToString());
                }

                // Shows the totals and sumSr + sumZc in the same format as lb_Quary_Click, with
                // the same sign rule for the balance.
                this.txt_RyValue.Text = "收入[ " + sumSr + " ]支出[ " + sumZc + " ]结余[ " + (sumSr + sumZc).ToString() + " ]";
            }
            //查询收入
            if (rb_ShouRu.Checked == true)
            {
                sql = "select * from view_ShouRu where InputBy=" + Convert.ToInt32(ddl_personList.SelectedValue);
                dtSr = DbHelperSQL.Query(sql).Tables[0];
                foreach (DataRow dr in dtSr.Rows)
                {
                    sumSr = sumSr + Convert.ToDecimal(dr["jz_money"].ToString());
                }


                this.txt_RyValue.Text = "收入[ " + sumSr + " ]";
            }
            //查询支出
            if (rb_ZhiChu.Checked == true)
            {
                sql = "select * from view_ZhiChu where InputBy=" + Convert.ToInt32(ddl_personList.SelectedValue);
                dtZc = DbHelperSQL.Query(sql).Tables[0];
                foreach (DataRow dr in dtZc.Rows)
                {
                    sumZc = sumZc + Convert.ToDecimal(dr["jz_money"].ToString());
                }
                txt_RyValue.Text = "支出[ " + sumZc + " ]"; 
                return;
            }

        }
        else
        {
            // Without a chosen person nothing is queried and the box keeps its earlier text.
            StrHelper.AlertMsg(this.Page, "请先选择人员！");
        }
    }
    #endregion
    #region 按类别函数 protected void lb_Category_Click(object sender, EventArgs e)
    /// <summary>
    /// Totals by category only: it filters on CategoryId alone and ignores year, month and person.
    /// The result goes to txt_CategoryValue.
    /// </summary>
    protected void lb_Category_Click(object sender, EventArgs e)
    {
        // An empty value means no tree node is selected, and the handler alerts instead of
        // querying.
        if (ddl_treeList.SelectedValue != "")
        {
            //查询选中类别的账目
            //收入与支出
            if (rb_JieYu.Checked == true)
            {
                //收入
                sql = "select * from view_ShouRu where CategoryId=" + Convert.ToInt32(ddl_treeList.SelectedValue);
                dtSr = DbHelperSQL.Query(sql).Tables[0];
                foreach (DataRow dr in dtSr.Rows)
                {
                    sumSr = sumSr + Convert.ToDecimal(dr["jz_money"].ToString());
                }

                //支出
                sql = "select * from view_ZhiChu where CategoryId= " + Convert.ToInt32(ddl_treeList.SelectedValue);
                dtZc = DbHelperSQL.Query(sql).Tables[0];
                foreach (DataRow dr in dtZc.Rows)
                {
                    sumZc = sumZc + Convert.ToDecimal(dr["jz_money"].ToString());
                }

                // Shows the totals and sumSr + sumZc in the same format as lb_Quary_Click, with
                // the same sign rule for the balance.
                this.txt_CategoryValue.Text = "收入[ " + sumSr + " ]支出[ " + sumZc + " ]结余[ " + (sumSr + sumZc).ToString() +" ]";
            }
            //查询收入
            if (rb_ShouRu.Checked == true)
            {
                sql = "select * from view_ShouRu where CategoryId=" + Convert.ToInt32(ddl_treeList.SelectedValue);
                dtSr = DbHelperSQL.Query(sql).Tables[0];
                foreach (DataRow dr in dtSr.Rows)
                {
                    sumSr = sumSr + Convert.ToDecimal(dr["jz_money"].ToString());
                }

                this.txt_CategoryValue.Text = "收入[ " + sumSr + " ]";
            }
            //查询支出
            if (rb_ZhiChu.Checked == true)
            {
                sql = "select * from view_ZhiChu where CategoryId=" + Convert.ToInt32(ddl_treeList.SelectedValue);
                dtZc = DbHelperSQL.Query(sql).Tables[0];
                foreach (DataRow dr in dtZc.Rows)
                {
                    sumZc = sumZc + Convert.ToDecimal(dr["jz_money"].ToString());
                }
                txt_CategoryValue.Text = "支出[ " + sumZc + " ]";
                return;
            }
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "请先选择类别！");
        }
    } 
    #endregion
    #region 绑定人物函数 protected void ddl_deptList_SelectedIndexChanged(object sender, EventArgs e)
    /// <summary>
    /// Rebuilds the person list for the chosen department. The selected value is parsed as an int,
    /// so a non-numeric department value throws.
    /// </summary>
    protected void ddl_deptList_SelectedIndexChanged(object sender, EventArgs e)
    {
        StrHelper.Bind_ddl_dept(person.GetList(" DeptId=" + Convert.ToInt32(ddl_deptList.SelectedValue)), ref ddl_personList);
    } 
    #endregion


}
