/*
 * Lists every dictionary record in a grid for administrators and links out to other pages. Each
 * row gets a link to SysDictDetail.aspx to view that record, and the add button and row edit
 * command go to SysDictEdit.aspx. Each link passes the record key in the guid parameter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Drawing;

using Maticsoft.Model;
using Maticsoft.DAL;

public class Admin_SysDict : AdminPage
{
    protected System.Web.UI.WebControls.Image BtnAdd_Img;
    protected Label BtnAdd_Lbl;
    protected LinkButton BtnAdd;
    protected HtmlGenericControl BtnAdd_Li;
    protected System.Web.UI.WebControls.Image BtnQuery_Img;
    protected Label BtnQuery_Lbl;
    protected LinkButton BtnQuery;
    protected HtmlGenericControl BtnQuery_Li;
    protected HtmlGenericControl ImageButton;
    protected GridView GridView1;

    Maticsoft.Model.SysDict entity = new Maticsoft.Model.SysDict();
    Maticsoft.DAL.SysDict dal = new Maticsoft.DAL.SysDict();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Non-admins are checked only on the first request: they get an alert and a redirect,
            // and the grid is never bound.
            if (!IsAdminLogin())
            {
                StrHelper.AlertRedirect(Page, "非管理员用户不允许登陆此页面", "Default.aspx");
                return;
            }
            Bind_Gridview();
        }
    }
    public void Bind_Gridview()
    {
        // An empty condition is passed, so every row is bound.
        GridView1.DataSource = dal.GetList("");
        GridView1.DataBind();
    }
    protected void GridView_DataBound(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Runs once per row, but each time it rewrites cell 5 of every row already in Rows. This
    /// relies on DataKeyNames being set and on the grid having at least six columns.
    /// </summary>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            string strValue = GridView1.DataKeys[i].Value.ToString();
            // The ampersand is written as &amp; so the href stays valid HTML.
            GridView1.Rows[i].Cells[5].Text = "<a href=\"SysDictDetail.aspx?action=View&amp;guid=" + strValue + "\">查看明细</a>";
        }
    }
    protected void BtnAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect("SysDictEdit.aspx?action=Add");
    }
    protected void BtnQuery_Click(object sender, EventArgs e)
    {

    }

    #region 行按扭
    protected void lb_Edit_Command(object sender, CommandEventArgs e)
    {
        // CommandArgument carries the row's record key, which the edit page reads as guid.
        Response.Redirect("SysDictEdit.aspx?action=Modify&guid=" + e.CommandArgument);
    }
    #endregion

}
