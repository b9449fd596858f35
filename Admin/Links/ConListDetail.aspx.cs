/*
 * Shows one link's notes, title and URL for the id given as guid in the query string, filling the
 * labels and the public s_url, s_target and s_detail fields used by the page markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Maticsoft.Model;
using Maticsoft.DAL;

public partial class Admin_Links_ConListDetail : System.Web.UI.Page
{
    public string s_url = "";
    public string s_target = "";
    public string s_detail = "";

    Maticsoft.DAL.ConLinks dalLinks = new Maticsoft.DAL.ConLinks();
    private string guid = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        guid = Request.QueryString["guid"] ?? "";
        btn_show_Click(sender, e);
        
    }
    #region 备注信息查看
    protected void btn_show_Click(object sender, EventArgs e)
    {
        // A missing guid becomes an empty string, which Int32.Parse rejects with a
        // FormatException; this runs on every load, postbacks included.
        Maticsoft.Model.ConLinks entity = dalLinks.GetModel(Int32.Parse(guid));
        lbl_nate.Text = entity.link_notes;
        lbl_title.Text = entity.link_name;
        lbl_url.Text = entity.link_url;
        s_url = entity.link_url;
        s_target = entity.link_target;
        s_detail = entity.link_description;
    }
    #endregion
}
