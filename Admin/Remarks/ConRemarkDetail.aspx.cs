/*
 * Shows one remark chosen by the guid query value, which defaults to 102. For users whose role id
 * is at most 2, it also lists up to five open and five completed remark titles as links back to
 * this page. Page_Load runs on every request, postbacks included, so the remark field is loaded
 * again before bt_checkPwd_Click compares its password. A non-public remark starts with its detail
 * hidden behind the password span, and the click handler shows the detail only when the typed
 * password matches.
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

public partial class Admin_Remarks_RemarkDetail : AdminPage
{
    public string guid = "102";
    public string action = "";
    public Maticsoft.DAL.ConRemark lremark = new Maticsoft.DAL.ConRemark();
    Maticsoft.DAL.SysAccount laccount = new Maticsoft.DAL.SysAccount();
    Maticsoft.Model.ConRemark remark = new Maticsoft.Model.ConRemark();

    public DataTable dt = new DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing guid falls back to "102". A value that is not an integer makes the
        // Convert.ToInt32 call below throw.
        guid = Request.QueryString["guid"] == null ? "102" : Request.QueryString["guid"];
        action = Request.QueryString["action"] == null ? "" : Request.QueryString["action"];

        remark = lremark.GetModel(Convert.ToInt32(guid));
        lbl_title.Text = remark.RemarkTitle;
        // The detail text is not kept in view state, and Page_Load sets it again on each request.
        lbl_detail.EnableViewState = false;
        lbl_detail.Text = remark.RemarkDetail;
        // When InputBy equals this fixed string of zeros, the label shows a fixed text. Otherwise
        // InputBy is looked up as an account id, and appending "" turns a null name into an empty
        // string.
        if (remark.InputBy.ToString().Trim().Equals("00000000000000000000000000000000"))
        {
            lbl_RemarkInputBy.Text = "管理员";
        }
        else
        {
            lbl_RemarkInputBy.Text = laccount.GetAccountNameById(Convert.ToInt32(remark.InputBy)) + "";
        }
        // Only a RemarkComplete of exactly 1 counts as done and shows the completion time. Any
        // other value clears the time label.
        if (Convert.ToInt32(remark.RemarkComplete.ToString()) == 1)
        {
            lbl_RemarkCompleteTime.Text = remark.RemarkCompleteTime.ToString();
            lbl_RemarkComplete.Text = "已经完成";
        }
        else
        {
            lbl_RemarkCompleteTime.Text = "";
            lbl_RemarkComplete.Text = "没有完成";
        }
        // Any status other than "public" hides the detail and shows the password span.
        if (!remark.RemarkStatue.Trim().Equals("public"))
        {
            lbl_detail.Visible = false;
            span_pwd.Visible = true;
        }
        else
        {
            lbl_detail.Visible = true;
            span_pwd.Visible = false;
        }
        lbl_RemarkTime.Text = remark.RemarkTime.ToString();
        lbl_xgry.Text = laccount.GetPerNameByPerId(Convert.ToInt32(remark.PersonId)) + "";

        // Loads every remark once, so Page_Bind can split the rows in memory by RemarkComplete
        // without further queries.
        dt = lremark.GetList(" 1=1 ").Tables[0];
        Page_Bind();
    }

    /// <summary>
    /// Copies only RemarkId and RemarkTitle from the selected rows into a new two-column table. An
    /// empty array gives an empty table, and the loops in Page_Bind then add no items.
    /// </summary>
    protected DataTable CreateDataTable(DataRow[] dataRows)
    {
        DataTable dataTable = new DataTable();
        dataTable.Columns.Add("RemarkId", typeof(int));
        dataTable.Columns.Add("RemarkTitle", typeof(string));
        foreach (DataRow row in dataRows)
        {
            DataRow rownew = dataTable.NewRow();
            rownew["RemarkId"] = row["RemarkId"];
            rownew["RemarkTitle"] = row["RemarkTitle"];
            dataTable.Rows.Add(rownew);
        }
        return dataTable;
    }


    public void Page_Bind()
    {
        // Users whose role id is greater than 2 get neither list, and both panels stay empty.
        if (AdminPage.CurrentRoleId <= 2)
        {
            DataTable dt1 = CreateDataTable(dt.Select(" RemarkComplete=0 "));
            HtmlGenericControl ul = new HtmlGenericControl("ul");

            // Caps the list at five, so 8 open remarks give 5 links and 3 give 3.
            int openCount = dt1.Rows.Count;
            if (openCount >= 5)
            {
                openCount = 5;
            }
            for (int i = 0; i < openCount; i++)
            {
                HtmlGenericControl li = new HtmlGenericControl("li");

                HtmlAnchor a = new HtmlAnchor();
                a.HRef = "ConRemarkDetail.aspx?guid=" + dt1.Rows[i]["RemarkId"].ToString();
                // Titles longer than 12 characters are cut to their first 12, so a 20-character
                // title shows characters 0 to 11. The Title tooltip always keeps the full text.
                if (dt1.Rows[i]["RemarkTitle"].ToString().Length > 12)
                {
                    a.InnerText = dt1.Rows[i]["RemarkTitle"].ToString().Substring(0, 12);
                }
                else
                {
                    a.InnerText = dt1.Rows[i]["RemarkTitle"].ToString();
                }
                a.Title = dt1.Rows[i]["RemarkTitle"].ToString();
                li.Controls.Add(a);
                ul.Controls.Add(li);
            }

            // Completed remarks go through the same steps and land in Panel2, while the open ones
            // go to Panel1.
            DataTable dt2 = CreateDataTable(dt.Select(" RemarkComplete=1 "));
            HtmlGenericControl ul2 = new HtmlGenericControl("ul");
            int doneCount = dt2.Rows.Count;
            if (doneCount >= 5)
            {
                doneCount = 5;
            }
            for (int i = 0; i < doneCount; i++)
            {
                HtmlGenericControl li = new HtmlGenericControl("li");

                HtmlAnchor a = new HtmlAnchor();
                a.HRef = "ConRemarkDetail.aspx?guid=" + dt2.Rows[i]["RemarkId"].ToString();
                if (dt2.Rows[i]["RemarkTitle"].ToString().Length > 12)
                {
                    a.InnerText = dt2.Rows[i]["RemarkTitle"].ToString().Substring(0, 12);
                }
                else
                {
                    a.InnerText = dt2.Rows[i]["RemarkTitle"].ToString();
                }
                a.Title = dt2.Rows[i]["RemarkTitle"].ToString();
                li.Controls.Add(a);
                ul2.Controls.Add(li);
            }
            Panel2.Controls.Add(ul2);

            Panel1.Controls.Add(ul);
        }
    }
    protected void bt_checkPwd_Click(object sender, EventArgs e)
    {
        // Compares the trimmed input with the password that Page_Load loaded in this same request.
        // On a mismatch it registers an alert script through the update panel and leaves the
        // detail hidden.
        if (txt_pwd.Text.Trim().Equals(remark.RemarkPassWord))
        {
            lbl_detail.Visible = true;
            span_pwd.Visible = false;
        }
        else
        {
            ScriptManager.RegisterStartupScript(this.UpdatePanel1, this.GetType(), "17", "alert('密码错误！')", true);
        }
    }
}
