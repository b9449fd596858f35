/*
 * Lists password records in a pager-driven repeater and links to add, edit, view and delete. The
 * current filter is kept as a WHERE fragment in ViewState under vsKey, so paging and deleting
 * rebind with the same criteria. The first load limits the filter to the current user's rows, and
 * a null value means show all. searchPasswords loads the whole filtered list and hands one page of
 * it to the repeater.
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
using Maticsoft.DAL;
using Maticsoft.Model;


public partial class Admin_PwdMsg_ConPwdList : AdminPage
{
    private Maticsoft.Model.ConPassword pwds = new Maticsoft.Model.ConPassword();
    private Maticsoft.DAL.ConPassword dal = new Maticsoft.DAL.ConPassword();
    private Maticsoft.DAL.ConCategory category = new Maticsoft.DAL.ConCategory();
    private const string vsKey = "searchCriteria";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindDropDownList();
            ViewState[vsKey] = " 1=1 and InputBy=" + AdminPage.CurrentUserId;
            searchPasswords((string)ViewState[vsKey]);
        }

    }

    public void BindDropDownList()
    {
        ddl_category.Items.Clear();
        string sql = "  c_parentId=3 ";
        ddl_category.DataSource = category.GetList(sql);
        
        ddl_category.DataBind();
        // The value "0" is the placeholder that btn_search_Click treats as no category filter.
        ddl_category.Items.Insert(0, new ListItem("---请选择---", "0"));
    }


    protected void btn_search_Click(object sender, EventArgs e)
    {
        // A new search restarts at page 1 so that a stale page index can't point past the new
        // result set.
        AspNetPager1.CurrentPageIndex = 1;
        btn_all.Enabled = true;


        string sqlTemp = " where 1=1 ";

        int orderId;
        if (tb_orderid.Text != "" && int.TryParse(tb_orderid.Text.Trim(), out orderId))
            sqlTemp += " and pw_id " + DropDownList1.SelectedValue + orderId;

        if (txt_title.Text != "")
            sqlTemp += " and pw_title like '%" + txt_title.Text.Trim().Replace("'", "''") + "%' ";

        if (txt_detail.Text != "")
            sqlTemp += " and pw_detail like '%" + txt_detail.Text.Replace("'", "''") + "%'";

        if (ddl_category.SelectedValue != "0")
            sqlTemp += " and CategoryId =" + Convert.ToInt32(ddl_category.SelectedValue);

        // Non-admins always see only their own records.
        if (!IsAdminLogin())
        {
            sqlTemp += " and InputBy=" + AdminPage.CurrentUserId;
        }

        ViewState[vsKey] = sqlTemp;
        searchPasswords(sqlTemp);
    }

    private void searchPasswords(string sWhere)
    {
        DataView dv;
        if (sWhere != null)
        {
            // GetList takes the bare condition, so the search prefix is cut down: " where 1=1  and
            // CategoryId =4" becomes " 1=1  and CategoryId =4". The first-load filter has no
            // "where" and passes through unchanged.
            dv = dal.GetList(sWhere.Replace(" where 1=1 ", " 1=1 ")).Tables[0].DefaultView;
        }
        else
        {
            // With no stored filter, admins get every row and others get only their own.
            dv = dal.GetList(IsAdminLogin() ? "" : " InputBy=" + AdminPage.CurrentUserId).Tables[0].DefaultView;
        }
        AspNetPager1.RecordCount = dv.Count;
        PagedDataSource ps = new PagedDataSource();
        ps.DataSource = dv;
        ps.AllowPaging = true;
        // The pager counts pages from 1 and PagedDataSource counts from 0, so page 1 maps to index
        // 0.
        ps.CurrentPageIndex = AspNetPager1.CurrentPageIndex - 1;
        ps.PageSize = AspNetPager1.PageSize;
        Repeater1.DataSource = ps;
        Repeater1.DataBind();

    }


  
    protected void AspNetPager1_PageChanged(object src, EventArgs e)
    {
        searchPasswords((string)ViewState[vsKey]);
    }

    protected void btn_all_Click(object sender, EventArgs e)
    {
        ViewState[vsKey] = null;//remove的时候还是会报错  所以使用null
        btn_all.Enabled = false;
        AspNetPager1.CurrentPageIndex = 1;
      
        searchPasswords(null);
    }


    /// <summary>
    /// 添加
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void BtnAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConPwdEdit.aspx?action=Add");
    }

    #region repeater 事件集

    //edit button
    protected void LBEdit_Command(object sender, CommandEventArgs e)
    {
        Response.Redirect("ConPwdEdit.aspx?action=Modify&guid=" + Convert.ToInt32(e.CommandArgument));
    }

    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void LBDel_Command(object sender, CommandEventArgs e)
    {
        if (dal.Delete(Convert.ToInt32(e.CommandArgument)))
        {
            StrHelper.AlertMsg(this.Page, "删除成功！");
            // Rebinding with the saved filter keeps the user on the same search after a delete.
            searchPasswords((string)ViewState[vsKey]);
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "删除失败");
        }
    }
    /// <summary>
    /// 查看
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lb_Query_Command(object sender, CommandEventArgs e)
    {
        StrHelper.OpenNewWindow(this.Page, 1, "ConPwdDetail.aspx?action=View&guid=" + e.CommandArgument, "查看密码详情", "800", "400", true);
    }

    #endregion repeater 事件集
}
