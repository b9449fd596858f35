/*
 * Shows guest book entries as a paged list of top-level entries, with each entry's replies nested
 * under it. Visitors can post entries or replies, and logged-in admins can delete them. Every
 * request counts and binds the top-level rows (g_parentId=0), newest first.
 * Repeater1_ItemDataBound then fills each row's inner repeater with that entry's replies.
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


public partial class Admin_ConGuestBook : System.Web.UI.Page
{
    Maticsoft.Model.ConGuestBook guest = new Maticsoft.Model.ConGuestBook();
    Maticsoft.DAL.ConGuestBook dalGuest = new Maticsoft.DAL.ConGuestBook();
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, postbacks included, so the pager total is set before any
        // event handler binds.
        AspNetPager1.RecordCount = dalGuest.GetList(0, " g_parentId=0 ", " g_CreateTime desc ").Tables[0].Rows.Count;
        BindRepeater();
    }
    public void BindRepeater()
    {
        PagedDataSource pds = new PagedDataSource();
        pds.AllowPaging = true;
        pds.PageSize = AspNetPager1.PageSize;
        // AspNetPager counts pages from 1 and PagedDataSource counts from 0, so pager page 2
        // becomes index 1; with PageSize 10 that shows rows 11 to 20.
        pds.CurrentPageIndex = AspNetPager1.CurrentPageIndex - 1;
        pds.DataSource = dalGuest.GetList(0, " g_parentId=0 ", " g_CreateTime desc ").Tables[0].DefaultView;
        Repeater1.DataSource = pds;
        Repeater1.DataBind();
        
    }
    public bool IsLogin()
    {
        return AdminPage.IsLogin;
    }
    public bool IsPerent(string guestId)
    {
        return dalGuest.IsParent(guestId);
    }
    protected void bt_guest_Click(object sender, EventArgs e)
    {
        bt_guest.Enabled = false;
        bt_guestReply.Enabled = false;

        // An empty hidden field means a new top-level entry with parent 0. Otherwise the field
        // holds the id being replied to, and int.Parse throws if it is not a number.
        if (hf_guestId.Value == "")
        {
            guest.g_parentId = 0;
        }
        else
        {
            guest.g_parentId = int.Parse(hf_guestId.Value.Trim());
        }
        guest.g_Nnames = txt_names.Text.Trim();
        guest.g_Title = txt_title.Text.Trim();
        guest.g_Content = txt_content.Text.Trim();
        guest.g_Email = txt_email.Text.Trim();
        guest.g_URL = txt_url.Text.Trim();

        if (cb_qqh.Checked)
        {
            guest.g_Status = "private";
        }
        else
        {
            guest.g_Status = "public";
        }

        // The one contact box is stored in whichever field the radio list selects; any other
        // selection leaves QQ, photo and MSN unset.
        if (rb_CallAll.SelectedValue.Trim().Equals("qq"))
        {
            guest.g_QQ = txt_CallAll.Text.Trim();
        }
        else if (rb_CallAll.SelectedValue.Trim().Equals("photo"))
        {
            guest.g_Photo = txt_CallAll.Text.Trim();
        }
        else if (rb_CallAll.SelectedValue.Trim().Equals("msn"))
        {
            guest.g_MSN = txt_CallAll.Text.Trim();
        }
        guest.g_CreateTime = DateTime.Now;


        dalGuest.Add(guest);

        bt_guest.Enabled = true;
        bt_guestReply.Enabled = true;

        // Redirecting reloads the page with a plain GET, so refreshing the browser does not post
        // the entry again.
        Response.Redirect("ConGuestBook.aspx");
    }
    protected void lb_del_reply_Command(object sender, CommandEventArgs e)
    {
        if (!AdminPage.IsLogin)
        {
            StrHelper.AlertMsg(this.Page, "请先登录系统，再删除留言数据！");
        }
        else
        {
            // An entry that still has replies is refused, so replies must be deleted before their
            // parent.
            if (dalGuest.IsParent(e.CommandArgument.ToString()))
            {
                StrHelper.AlertMsg(this.Page, "当前留言有回复，请先删除回复！");
            }
            else
            {
                if (dalGuest.Delete(int.Parse(e.CommandArgument.ToString())))
                {
                    // Rebinding drops the deleted row from the list in this same response.
                    BindRepeater();
                    StrHelper.AlertMsg(this.Page, "删除成功！");
                }
                else
                {
                    StrHelper.AlertMsg(this.Page, "删除失败！");
                }
            }
        }
    }
    protected void AspNetPager1_PageChanged(object src, EventArgs e)
    {        
        BindRepeater();
    }
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Only data rows carry a DataRowView; header, footer and separator rows are skipped.
        if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
        {
            Repeater rp = (Repeater)e.Item.FindControl("Repeater2");
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            string id = Convert.ToString(rowv["g_Id"]);
            if (id != "0")
            {
                if (dalGuest.IsParent(id))
                {
                    // Replies are fetched only for entries that IsParent reports as having them.
                    // Parsing the id back to int keeps the filter numeric.
                    rp.DataSource = dalGuest.GetList(10, " g_parentId =" + int.Parse(id), " g_CreateTime desc ").Tables[0].DefaultView;
                    rp.DataBind();
                }
            }
        }
    }
}
