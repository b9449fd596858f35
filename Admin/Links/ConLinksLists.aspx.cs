/*
 * Shows links under three MultiView tabs (public, private and all), each in a Repeater paged by
 * its own AspNetPager through its own PagedDataSource. Page_Load runs all three queries on every
 * request, postbacks included, so that each RecordCount is set and each PagedDataSource holds data
 * before any PageChanged handler calls BindRepeater. The menu switches between tabs, or for value
 * 3 leaves for the filtered grid page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Wuqi.Webdiyer;
using Maticsoft.Model;
using Maticsoft.DAL;

public partial class Admin_Links_ConLinksLists : AdminPage
{
    Maticsoft.Model.ConLinks entity = new Maticsoft.Model.ConLinks();
    Maticsoft.DAL.ConLinks dalLinks = new Maticsoft.DAL.ConLinks();
    PagedDataSource pds1 = new PagedDataSource();
    PagedDataSource pds2 = new PagedDataSource();
    PagedDataSource pds3 = new PagedDataSource();
    protected void Page_Load(object sender, EventArgs e)
    {
        pds1.DataSource = dalLinks.GetList(" link_visible='public' ").Tables[0].DefaultView;
        AspNetPager1.RecordCount = pds1.DataSourceCount;

        pds2.DataSource = dalLinks.GetList(" link_visible='private' ").Tables[0].DefaultView;
        AspNetPager2.RecordCount = pds2.DataSourceCount;

        // An empty where string is passed here, so this third list holds every link whatever its
        // visibility.
        pds3.DataSource = dalLinks.GetList("").Tables[0].DefaultView;
        AspNetPager3.RecordCount = pds3.DataSourceCount;

        if (!IsPostBack)
        {
            BindRepeater(1);
            BindRepeater(2);
            BindRepeater(3);

        }
    }
    #region
    /// <summary>
    /// 处理菜单单击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void menu_main_MenuItemClick(object sender, MenuEventArgs e)
    {
        // Value 3 redirects, and values 0 to 2 are used directly as the MultiView view index, so
        // the menu item values must follow the order of the views.
        if (menu_main.SelectedValue.Equals("3"))
        {
            Response.Redirect("ConLinkList.aspx");
        }
        else
        {
            MultiView1.ActiveViewIndex = Int32.Parse(menu_main.SelectedValue);
        }
        // The selected item gets white-font markup and the other two are reset to plain text, so
        // only the current tab stands out.
        if (menu_main.SelectedValue.Equals("0"))
        {
           menu_main.SelectedItem.Text="<font color=white>公开链接<font>";
            menu_main.Items[1].Text = "私有链接";
            menu_main.Items[2].Text = "所有链接";
        }
        else if (menu_main.SelectedValue.Equals("1"))
        {
             menu_main.SelectedItem.Text="<font color=white>私有链接<font>";
            menu_main.Items[0].Text = "公开链接";
            menu_main.Items[2].Text = "所有链接";
        }
        else if (menu_main.SelectedValue.Equals("2"))
        {
             menu_main.SelectedItem.Text="<font color=white>所有链接<font>";
            menu_main.Items[0].Text = "公开链接";
            menu_main.Items[1].Text = "私有链接";
        }
    }

    #endregion
    #region 分页
    /// <summary>
    /// 分页控件更新方法
    /// </summary>
    /// <param name="index">用于设置特定页面设定值</param>
    protected void BindRepeater(int index)
    {
        // Index 1 binds the public list and 2 the private list; any other value, not only 3, binds
        // the all-links repeater.
        if (index == 1)
        {
            pds1.PageSize = this.AspNetPager1.PageSize;
            pds1.AllowPaging = true;
            // AspNetPager page numbers start at 1 while PagedDataSource indexes start at 0, so
            // pager page 1 maps to index 0.
            pds1.CurrentPageIndex = this.AspNetPager1.CurrentPageIndex-1;
            this.Repeater1.DataSource = pds1;
            this.Repeater1.DataBind();
        }
        else if (index == 2)
        {
            pds2.PageSize = this.AspNetPager2.PageSize;
            pds2.AllowPaging = true;
            pds2.CurrentPageIndex = this.AspNetPager2.CurrentPageIndex-1;
            this.Repeater2.DataSource = pds2;
            this.Repeater2.DataBind();
        }
        else
        {
            pds3.PageSize = this.AspNetPager3.PageSize;
            pds3.AllowPaging = true;
            pds3.CurrentPageIndex = this.AspNetPager3.CurrentPageIndex-1;
            this.Repeater3.DataSource = pds3;
            this.Repeater3.DataBind();
        }
    }
    /// <summary>
    /// 分页控件更新方法
    /// </summary>
    /// <param name="src"></param>
    /// <param name="e"></param>
    protected void AspNetPager1_PageChanged(object src, EventArgs e)
    {
        // The pager has already moved to its new page when this fires, so rebinding picks up the
        // new CurrentPageIndex.
        BindRepeater(1);
    }
    /// <summary>
    /// 分页控件更新方法
    /// <param name="src"></param>
    /// <param name="e"></param>
    protected void AspNetPager2_PageChanged(object src, EventArgs e)
    {
        BindRepeater(2);
    }
    /// <summary>
    /// 分页控件更新方法
    /// <param name="src"></param>
    /// <param name="e"></param>
    protected void AspNetPager3_PageChanged(object src, EventArgs e)
    {
        BindRepeater(3);
    }
    #endregion
}
