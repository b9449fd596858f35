/*
 * Adds or modifies one link, with its behaviour chosen by the action and guid query-string values.
 * On first load PageDataInit fills the form: only author and time for Add, or every field from the
 * stored record for Modify and View. The category tree is also built at that point. Confirming a
 * tree choice in bt_save_Click writes the hidden CategoryId and its display name. btnSave_Click
 * copies the form into a model, starting from the stored record when modifying, then adds or
 * updates it and redirects.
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


public partial class Admin_Links_ConListEdit : AdminPage
{
    public bool selectMany;
    private string guid = "";
    private string action = "";
    private Maticsoft.DAL.ConCategory category = new Maticsoft.DAL.ConCategory();
    Maticsoft.DAL.ConLinks llinks = new Maticsoft.DAL.ConLinks();
    public DataTable dtree = new DataTable();
    public int maxSelectCount = -1;
    Maticsoft.Model.ConLinks links = new Maticsoft.Model.ConLinks();
    Maticsoft.DAL.SysAccount laccount = new Maticsoft.DAL.SysAccount();

    protected void Page_Load(object sender, EventArgs e)
    {
        guid = Request.QueryString["guid"] ?? "";
        action = Request.QueryString["action"] ?? "";
        if (!IsPostBack)
        {
            PageDataInit();
            dtree = category.GetList(" 1=1 ").Tables[0];
            StrHelper.InitZeroTreeTemp(TreeView1.Nodes, ref dtree, 47);
            TreeView1.Attributes.Add("onclick", "treeViewClick();");
        }
    }
    #region
    //页面信息初始化函数
    private void PageDataInit()
    {
        
        if (action.Equals(AdminPage.ACTION_ADD))
        {
            string flag = Request.QueryString["chkAddContinue"] ?? "";
            // Only a chkAddContinue value of "true", in any letter case, checks the box; that
            // value arrives from the redirect that follows an add-and-continue save.
            if (flag!= "" && flag.ToLower().Equals("true"))
            {
                chkAddContinue.Checked = true;
            }
            else
            {
                chkAddContinue.Checked = false;
            }
            txt_lrry.Text = CurrentUserName;
            txtLrTime.Text = System.DateTime.Now.ToString();
        }
        else if (action.Equals(AdminPage.ACTION_MODIFY))
        {
            chkAddContinue.Enabled = false;
            // Modify and View both load the stored record through SetValue; they differ only in
            // the flag they pass.
            SetValue(false);
        }
        else if (action.Equals(AdminPage.ACTION_VIEW))
        {
            chkAddContinue.Enabled = false;
            SetValue(true);
        }
    }
    //为控件赋值
    protected void SetValue(bool isView)
    {
        Maticsoft.Model.ConLinks entity = llinks.GetModel(Convert.ToInt32(guid));
        CategoryId_Display.Text = category.GetTitleByID(entity.CategoryId.ToString().Trim());
        CategoryId.Value = entity.CategoryId.ToString().Trim();
        txt_lrry.Text = laccount.GetAccountNameById(Convert.ToInt32(entity.InputBy));
        // A "draft" status marks a password-protected link, so its password is shown and radio
        // value 0 is selected; every other status selects value 1.
        if (entity.link_status.Trim() == "draft")
        {
            txt_password.Text = entity.link_Pwd;
            rdIspublic.Items.FindByValue("0").Selected = true;
        }
        else
        {
            rdIspublic.Items.FindByValue("1").Selected = true;
        }
        
        txt_LinkName.Text = entity.link_name;
        txt_desc.Text = entity.link_description;
        txtImage.Text = entity.link_image;
        txtLrTime.Text = entity.link_updated.ToString();
        txtNotes.Text = entity.link_notes;
        txtUrl.Text = entity.link_url;
        // The stored target must match one of the radio item values, because FindByValue returns
        // null when no item matches.
        rb_list_target.Items.FindByValue(entity.link_target.Trim()).Selected = true;

    }
    //保存按钮事件
    protected void btnSave_Click(object sender, EventArgs e)
    {
        Maticsoft.Model.ConLinks entity = new Maticsoft.Model.ConLinks();
        if (action.Equals(AdminPage.ACTION_MODIFY))   //修改
        {
            // When modifying, any field not assigned below keeps its stored value; for example, a
            // link switched to public keeps its old link_Pwd.
            entity = llinks.GetModel(Convert.ToInt32(guid));
        }
        // CategoryId.Value must hold an integer, set either by SetValue or by confirming a tree
        // choice; int.Parse throws on an empty value.
        entity.CategoryId = int.Parse(CategoryId.Value);   //外键
        // The current user is written as InputBy on every save, modifications included.
        entity.InputBy = CurrentUserId;
        entity.link_name = txt_LinkName.Text.Trim();
        // The time comes from the editable text box that Add prefills with the current time;
        // Convert.ToDateTime throws on text it cannot parse.
        entity.link_updated = Convert.ToDateTime(txtLrTime.Text);
        if (txtImage.Text != "")
        {
            entity.link_image = txtImage.Text.Trim();
        }
        else
        {
            entity.link_image = "../../Images/zanque.jpg";//默认图片存储位置zanque
        }
        entity.link_notes = txtNotes.Text.Trim();
        entity.link_target = rb_list_target.SelectedValue;
        entity.link_description = txt_desc.Text.Trim();
        entity.link_url = txtUrl.Text.Trim();
        // Value 0 stores the link as private with status "draft" and keeps its password; any other
        // value sets both status and visibility to "public".
        if (rdIspublic.SelectedValue.Equals("0"))
        {
            entity.link_visible = "private";
            entity.link_status = "draft";
            entity.link_Pwd = txt_password.Text.Trim();
        }
        else
        {
            entity.link_status = "public";
            entity.link_visible = "public";
        }
       

        // An action other than Add or Modify saves nothing and stays on the page.
        if (action.Equals(AdminPage.ACTION_ADD))		//添加
        {
            llinks.Add(entity);
            if (chkAddContinue.Checked)
            {
                // Redirecting with chkAddContinue=True makes PageDataInit check the box again on
                // the fresh form.
                Response.Redirect("ConListEdit.aspx?action=Add&chkAddContinue=True");  //添加并继续
            }
            else
            {
                Response.Redirect("ConListEdit.aspx?action=Add");
            }
        }
        else if (action.Equals(AdminPage.ACTION_MODIFY))  //修改
        {
            llinks.Update(entity);            
            Response.Redirect("ConLinkList.aspx");
        }

    }

    //返回按钮事件
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConLinkList.aspx");

    }
    #endregion

    #region 栏目树结构选择
    /// <summary>
    /// 判断用户所选择的树节点
    /// </summary>
    /// <returns></returns>
    public int GetSelectedTreeNodeId()
    {
        int id = 0;

        // If several nodes are checked, the last one in CheckedNodes wins; if none is checked, the
        // result is 0.
        foreach (TreeNode node in TreeView1.CheckedNodes)
        {
            id = Convert.ToInt32(node.Value);
        }
        return id;
    }

    //确定按钮事件
    protected void bt_save_Click(object sender, EventArgs e)
    {
        int cid = GetSelectedTreeNodeId();
        // A node whose parent id is 0 is a root and is refused, so a link can only be filed under
        // a subcategory.
        if (category.GetParentId(cid) == 0)
        {
            StrHelper.AlertMsg(this.Page, "不允许选择根节点！");
            return;
        }
        CategoryId.Value = cid.ToString();
        CategoryId_Display.Text = category.GetModel(cid).c_name;
    }
    #endregion

    protected void rdIspublic_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (rdIspublic.SelectedValue.Equals("0"))
        {
            // The password box is enabled only while radio value 0 is selected, matching the value
            // btnSave_Click treats as private.
            txt_password.Enabled = true;
        }
        else
        {
            txt_password.Enabled = false;
        }
    }
}
