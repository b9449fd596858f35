/*
 * Shows stored income and expense totals from ConStatistics for a chosen year or month, with the
 * matching ConJiZhang ledger rows in GridView1. Picking a year stores it in hf_year and resets
 * hf_month to "0". The twelve month buttons route to Month_Click, which stores the month number in
 * hf_month. When a stored statistics row exists, its totals fill the labels and the grid is bound.
 * When none exists, the calculate button is offered, and btn_cal_Click uses hf_month to choose the
 * period for the data-layer calculation before it reloads that view. Because the hidden fields
 * carry the last chosen period across postbacks, paging and calculating act on it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Maticsoft.Model;
using Maticsoft.DAL;
using Maticsoft.DBUtility;

public partial class Admin_JiZhang_ConJiZhangStatistics : AdminPage
{
    Maticsoft.Model.ConJiZhang jizhang = new Maticsoft.Model.ConJiZhang();
    Maticsoft.DAL.ConJiZhang ljizhang = new Maticsoft.DAL.ConJiZhang();
    Maticsoft.Model.ConStatistics statistics = new Maticsoft.Model.ConStatistics();
    /// <summary>
    /// Runs the calculation that writes new rows into ConStatistics.
    /// </summary>
    Maticsoft.DAL.ConStatistics lstatistics = new Maticsoft.DAL.ConStatistics();

    /// <summary>
    /// Used only by the name lookups GetCategoryName and GetPersonName.
    /// </summary>
    Maticsoft.DAL.ConCategory lpjCategory = new Maticsoft.DAL.ConCategory();
    Maticsoft.DAL.SysAccount laccount = new Maticsoft.DAL.SysAccount();

    DataTable dt = new DataTable();
    DataTable dtOne = new DataTable();
    DataTable dtTwo = new DataTable();
    /// <summary>
    /// Shared query buffer for the year and month handlers.
    /// </summary>
    string strSql = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            ddl_year.Items.Clear();
            this.BindDropDataList(ddl_year, "year");
            this.ddl_year.Items.FindByValue("-1").Selected = true;
        }
    }
    #region 绑定下拉列表 public void BindDropDataList(DropDownList dropName, string type)
    /// <summary>
    /// Builds the list the same way as the query page: a "-1" placeholder first, then distinct
    /// years or one year's months in descending order. Any non-"year" type is parsed as a year.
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
            strSql = " select distinct jz_month from ConJiZhang where jz_year=" + Convert.ToInt32(type) + "  order by jz_month desc";//每次选择年之后，把月下拉框的数据源绑定在一起，这样月下拉框显示的数据时刚刚绑定的数据，而不是上次绑定的数据

        }
        DataTable dtTemp = DbHelperSQL.Query(strSql).Tables[0];
        dropName.Items.Insert(0, new ListItem("--请选择--", "-1"));
        if (dtTemp != null)
        {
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
    #region 获得分类名 protected string GetCategoryName(string id)

    /// <summary>
    /// 获得分类名
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    protected string GetCategoryName(string id)
    {
        return lpjCategory.GetTitleByID(id);
    } 
    #endregion
    #region 获得人员姓名 protected string GetPersonName(string id)

    /// <summary>
    /// 获得人员姓名
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    protected string GetPersonName(string id)
    {
        // The id is parsed as an int, so an empty or non-numeric id throws before the lookup.
        return laccount.GetPerNameByPerId(Convert.ToInt32(id));
    } 
    #endregion
    #region 根据年份绑定gridview中数据 public void GridviewBind(int year, int month)
    /// <summary>
    /// A non-zero year uses the arguments. A year of 0 falls back to hf_year and hf_month, which is
    /// how paging reloads the last period. For example, after Month_Click(3) for year Y,
    /// GridviewBind(0, 0) builds " 1=1  and jz_year=Y and jz_month=3". A month of 0 means the whole
    /// year.
    /// </summary>
    public void GridviewBind(int year, int month)
    {
        string strWhere = " 1=1 ";
        if (year != 0)
        {
            strWhere += " and jz_year=" + year;
            if (month != 0)
            {
                strWhere += " and jz_month=" + month;
            }
        }
        else
        {
            strWhere += " and jz_year=" + Convert.ToInt32(hf_year.Value);
            if (Convert.ToInt32(hf_month.Value) != 0)
            {
                strWhere += " and jz_month=" + Convert.ToInt32(hf_month.Value);
            }
        }
        // Rows are ordered with jz_type descending and then newest jz_date first.
        DataTable dt = ljizhang.GetList(strWhere + " order by jz_type desc,jz_date desc ").Tables[0];

        // With no rows the grid is not rebound and keeps its earlier data. Callers control its
        // visibility.
        if (dt.Rows.Count >= 1)
        {
            //绑定数据
            this.GridView1.PageSize = 10;
            GridView1.DataSource = dt.DefaultView;
            GridView1.DataBind();
        }

    }
    #endregion
    #region 页码变换时间
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.GridView1.PageIndex = e.NewPageIndex;
        // Passing 0, 0 makes GridviewBind read the period from the hidden fields, so the new page
        // shows the same filter.
        GridviewBind(0, 0);
    } 
    #endregion
    #region 年份切换事件 protected void ddl_year_SelectedIndexChanged(object sender, EventArgs e)
    /// <summary>
    /// 根据统计表查询年的统计图
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>

    protected void ddl_year_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Resetting the month to "0" makes later paging and calculating cover the whole year.
        hf_month.Value = "0";
        // The "-1" placeholder is stored as-is, so hf_year can hold "-1".
        hf_year.Value = Convert.ToInt32(ddl_year.SelectedValue).ToString();
        //只要选择年份，就查询该年对应数据，并进行绑定现实对应数据
        //现根据年份进行查询收入与支出的统计表对应的数据
        if (this.ddl_year.SelectedValue != "-1")
        {
            strSql = "select * from ConStatistics where stat_type='year' and stat_year=" + Convert.ToInt32(ddl_year.SelectedValue);
            DataTable dtOne = DbHelperSQL.Query(strSql).Tables[0];
            //如果查询到一行数据，表明查询到该年对应该数据，直接展示，
            if (dtOne.Rows.Count >= 1)//如果符合，直接显示
            {
                VisibleTrAndTd(1);
                div_btnTrue.Visible = false;//查询后执行计算操作
                // Only the first matching statistics row is shown.
                this.lbl_hj.Text = dtOne.Rows[0]["stat_money"].ToString();
                this.lbl_sr.Text = dtOne.Rows[0]["stat_inMonty"].ToString();
                this.lbl_zc.Text = dtOne.Rows[0]["stat_outMonty"].ToString();

                this.GridView1.Visible = true;
                //根据统计中查出来的年份绑定gridview
                GridviewBind(Convert.ToInt32(ddl_year.SelectedValue), 0);
            }
            else//如果没有查到，不备显示，传JiZhang 中查询该数据
            {
                // No stored year row shows the calculate button. Unlike Month_Click, it does not
                // first check whether ledger rows exist.
                this.div_btnTrue.Visible = true;//查询后执行计算操作
                VisibleTrAndTd(0);
                this.GridView1.Visible = false;
            }
        }
        else
        {
            this.div_btnTrue.Visible = false;
            VisibleTrAndTd(0);
            this.GridView1.Visible = false;
        }
    } 
    #endregion
    
    /// <summary>
    /// Maps hf_month "1" to "12" to CalDate with that month. Any other value, including "0" set by
    /// a year change, falls through to CalDate(0), the year total. For example, hf_month "7" calls
    /// CalDate(7).
    /// </summary>
    protected void btn_cal_Click(object sender, EventArgs e)
    {
        //执行计算
        if (hf_month.Value == "1")
        {
            CalDate(1);
            return;
        }
        if (hf_month.Value == "2")
        {
            CalDate(2);
            return;
        }
        if (hf_month.Value == "3")
        {
            CalDate(3);
            return;
        }
        if (hf_month.Value == "4")
        {
            CalDate(4);
            return;
        }
        if (hf_month.Value == "5")
        {
            CalDate(5);
            return;
        }
        if (hf_month.Value == "6")
        {
            CalDate(6);
            return;
        }
        if (hf_month.Value == "7")
        {
            CalDate(7);
            return;
        }
        if (hf_month.Value == "8")
        {
            CalDate(8);
            return;
        }
        if (hf_month.Value == "9")
        {
            CalDate(9);
            return;
        }
        if (hf_month.Value == "10")
        {
            CalDate(10);
            return;
        }
        if (hf_month.Value == "11")
        {
            CalDate(11);
            return;
        }
        if (hf_month.Value == "12")
        {
            CalDate(12);
            return;
        }
        CalDate(0);

    }

    /// <summary>
    /// The data layer computes and stores the totals under the current user id. They are then
    /// reloaded from ConStatistics: the year's row for month 0, else Month_Click's month row.
    /// </summary>
    protected void CalDate(int month)
    {
        lstatistics.CalDate(Convert.ToInt32(ddl_year.SelectedValue),month, AdminPage.CurrentUserId.ToString());
        if (month == 0)
        {
            // Re-runs the year handler to reload the year view from the newly stored row; that
            // handler also resets hf_month to "0".
            ddl_year_SelectedIndexChanged(this, EventArgs.Empty);
            return;
        }
        Month_Click(month);
    }

    #region 月度点击事件，查询月度统计的统计表 protected void lb_January_Click(object sender, EventArgs e)
    //一月
    protected void lb_January_Click(object sender, EventArgs e)
    {
        Month_Click(1);
    }
    //二月
    protected void lb_February_Click(object sender, EventArgs e)
    {
        Month_Click(2);
    }
    //三月
    protected void lb_March_Click(object sender, EventArgs e)
    {
        Month_Click(3);
    }
    //四月
    protected void lb_April_Click(object sender, EventArgs e)
    {
        Month_Click(4);
    }
    //五月
    protected void lb_May_Click(object sender, EventArgs e)
    {
        Month_Click(5);
    }
    //六月
    protected void lb_June_Click(object sender, EventArgs e)
    {
        Month_Click(6);
    }
    //七月
    protected void lb_July_Click(object sender, EventArgs e)
    {
        Month_Click(7);
    }
    //八月
    protected void lb_August_Click(object sender, EventArgs e)
    {
        Month_Click(8);
    }
    //九月
    protected void lb_September_Click(object sender, EventArgs e)
    {
        Month_Click(9);
    }
    //十月
    protected void lb_October_Click(object sender, EventArgs e)
    {
        Month_Click(10);
    }
    //十一月
    protected void lb_November_Click(object sender, EventArgs e)
    {
        Month_Click(11);
    }
    //十二月
    protected void lb_December_Click(object sender, EventArgs e)
    {
        Month_Click(12);
    }

    #endregion
    #region 根据之前的条件查询对应的月份统计表中的数据 protected void Month_Click(int month)
    protected void Month_Click(int month)
    {
        // The month is recorded before the year check, so it is stored even when no year is
        // selected.
        hf_month.Value = month.ToString();
        if (this.ddl_year.SelectedValue != "-1")//年份进行判断
        {
            strSql = "select * from ConStatistics where stat_type='month' and stat_year=" + Convert.ToInt32(this.ddl_year.SelectedValue) + " and stat_month=" + month;
            DataTable dtTwo = DbHelperSQL.Query(strSql).Tables[0];
            if (dtTwo.Rows.Count >= 1)//如果符合，直接显示
            {
                VisibleTrAndTd(1);//总和、收入、支出展示
                div_btnTrue.Visible = false;//查询后执行计算操作

                this.lbl_hj.Text = dtTwo.Rows[0]["stat_money"].ToString();
                this.lbl_sr.Text = dtTwo.Rows[0]["stat_inMonty"].ToString();
                this.lbl_zc.Text = dtTwo.Rows[0]["stat_outMonty"].ToString();

                this.GridView1.Visible = true;
                //根据月份绑定gridview
                GridviewBind(Convert.ToInt32(ddl_year.SelectedValue), month);
            }
            else//如果该月没有查到数据，不备显示，进行进行查询，将该月的jizhang新建到统计表中去
            {
                VisibleTrAndTd(0);//总和、收入、支出隐藏

                // With no stored month row, the raw ledger decides the outcome: existing rows
                // offer the calculate button, and otherwise an alert says there is no data.
                strSql = "select * from ConJiZhang where jz_year=" + Convert.ToInt32(this.ddl_year.SelectedValue) + " and jz_month=" + month;
                if (DbHelperSQL.Query(strSql).Tables[0].Rows.Count >= 1)//说明此对应有数据
                {
                    div_btnTrue.Visible = true;//查询后执行计算操作
                    lbl_msg.Text = "你查询的月份有数据，但是没有统计计算，是否计算！";
                }
                else
                {
                    // Registering against UpdatePanel1 lets the alert run after a partial
                    // postback. The keys "90" and "91" keep the two messages apart.
                    ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "90", "alert('你查询的月份没有数据！')", true);
                }
                this.GridView1.Visible = false;

            }
        }
        else
        {
            ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "91", "alert('请先选择年份！')", true);
        }
    }
    #endregion

    #region 根据div数据绑定是否显示 protected void VisibleTrAndTd(int i)
    /// <summary>
    /// 0 hides the panel with the total, income and expense; any other value shows it.
    /// </summary>
    protected void VisibleTrAndTd(int i)
    {
        if (i == 0)
        {
            this.div_heJiZhiChuShouRu.Visible = false;
            return;
        }
        this.div_heJiZhiChuShouRu.Visible = true;
    } 
    #endregion




}
