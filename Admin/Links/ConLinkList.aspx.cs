/*
 * Lists links in a GridView, filtered by link name, by a category dropdown and, for non-admin
 * users, by public visibility, and sends add, edit and delete actions to their pages. BindGridview
 * rebuilds the WHERE clause from the current control values each time it runs, so search, paging
 * and delete all re-query through it. Encrypted rows show a password box, and
 * lk_Query_ReamarkDetail compares its text with the stored link password before opening the detail
 * window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Maticsoft.Model;
using Maticsoft.DAL;

public partial class Admin_Links_ConLinkList : AdminPage
{
    Maticsoft.Model.ConLinks entity = new Maticsoft.Model.ConLinks();
    Maticsoft.DAL.ConLinks dalLinks = new Maticsoft.DAL.ConLinks();
    Maticsoft.DAL.ConCategory dalCategory = new Maticsoft.DAL.ConCategory();
    Maticsoft.DAL.SysAccount dalAccount = new Maticsoft.DAL.SysAccount();
    public DataTable dt = new DataTable();
    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StrHelper.GetDistinctCategory("ConLinks",ref ddl_category);
            BindGridview();
        }
    }
    #region GridView事件
    //绑定Gridview
    public void BindGridview()
    {
        // The always-true predicate lets each optional filter be appended with a leading "and",
        // whether or not an earlier filter was added.
        string strwhere = " 1=1 ";
        if(txt_LinkName.Text.Trim()!="")
        {
            // Single quotes are doubled so that a name such as O'Brien stays inside the SQL string
            // literal.
            strwhere = strwhere + " and link_name like '%" + txt_LinkName.Text.Trim().Replace("'", "''") + "%'";
            
        }
        // A selected value of "0" means no category filter; any other value goes through
        // int.Parse, which throws if the value is not numeric.
        if(!ddl_category.SelectedValue.Equals("0"))
        {
            strwhere = strwhere + " and CategoryId =" + int.Parse(ddl_category.SelectedValue);
            
        }
        if (!IsAdminLogin())
        {
            strwhere+=" and link_visible='public'";
        }
        dt = dalLinks.GetList(strwhere).Tables[0];
        GridView1.DataSource = dt;
        GridView1.DataBind();
    }
    //得到分类名称
    protected string GetCategoryName(string id)
    {
        return dalCategory.GetTitleByID(id);
    }

    //查询按钮单击事件
    protected void btn_search_Click(object sender, EventArgs e)
    {
        BindGridview();
    }
    #endregion

    //添加图标按钮,并处理会跳地址
    protected void BtnAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConListEdit.aspx?action=Add");
    }
    //编辑按钮单击事件
    protected void lb_Edit_Command(object sender, CommandEventArgs e)
    {
          // The command argument is converted to an integer before it goes into the query string,
          // so a non-numeric argument throws instead of redirecting.
          Response.Redirect("ConListEdit.aspx?action=Modify&guid=" + Convert.ToInt32(e.CommandArgument.ToString()));
    }
    //删除按钮单击事件
    protected void lb_Del_Command(object sender, CommandEventArgs e)
    {
        if (dalLinks.Delete(Convert.ToInt32(e.CommandArgument.ToString())))
        {
            StrHelper.AlertMsg(this.Page, "删除成功！");
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "删除失败！");
        }
        // The grid is rebound whether or not the delete succeeded, so the list shows the rows that
        // remain.
        BindGridview();
    }
    //备注详细的单击事件
    protected void lk_Query_ReamarkDetail(object sender, CommandEventArgs e)
    {
        entity = dalLinks.GetModel(Convert.ToInt32(e.CommandArgument));
        // Only a trimmed link_status of exactly "public" skips the password check.
        if (entity.link_status.Trim().Equals("public"))
        {
            StrHelper.OpenNewWindow(this.Page, 1, "ConListDetail.aspx?guid=" + e.CommandArgument.ToString(), "备注详情查看", "600", "200", true);
        }
        else
        {
            // CommandName carries the clicked row's index within the current grid page, which is
            // used here to find that row's password TextBox.
            TextBox txt_password = (TextBox)GridView1.Rows[Convert.ToInt32(e.CommandName)].FindControl("txt_password");
            if (txt_password.Text.Trim() == "")
            {
                StrHelper.AlertMsg(this.Page, "请输入密码！");
                return;
            }
            // Both values are trimmed and then compared case-sensitively; on a match the box is
            // cleared before the detail window opens.
            if (txt_password.Text.Trim().Equals(entity.link_Pwd.Trim()))
            {
                txt_password.Text = "";
                StrHelper.OpenNewWindow(this.Page, 1, "ConListDetail.aspx?guid=" + e.CommandArgument.ToString(), "备注详情查看", "600", "200", true);
            }
            else
            {
                StrHelper.AlertMsg(this.Page, "密码错误！");
            }
        }
    }
    #endregion

    #region Gridview事件
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lbl_status = (Label)e.Row.FindControl("lbl_status");
            // Any status other than "public" is shown as encrypted, and only those rows make their
            // password box visible.
            if (lbl_status.Text.Trim().Equals("public"))
            {
                lbl_status.Text = "公开";
            }
            else
            {
                lbl_status.Text = "加密";

               TextBox txt_password=(TextBox)e.Row.FindControl("txt_password");
               txt_password.Visible = true;
            }
        }
    }
    /// <summary>
    /// 处理分页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The grid is re-queried after the page index is set, because its data source is not kept
        // across postbacks.
        GridView1.PageIndex = e.NewPageIndex;
        BindGridview();
    }
    #endregion

    #region 转到所有信息链接页按钮
    /// <summary>
    /// 转到所有信息链接页按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lk_all_link_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConLinksLists.aspx");
    }
    #endregion
}
