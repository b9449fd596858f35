/*
 * Adds, edits or shows one bookkeeping record, depending on the action query value, with guid
 * giving the record id for modify and view. On first load it fills the department list and the
 * category type choices, builds the category tree for the chosen type, then PageDataInit either
 * prepares a blank add form or copies the stored record into the controls. Save runs CheckInput,
 * builds a model from the controls, stores it and redirects. Postbacks from the type list, the
 * tree dialog and the department list refresh the category choice and the person list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using Maticsoft.DAL;
using Maticsoft.Model;

public partial class Admin_JiZhang_ConJiZhangEdit : AdminPage
{
    String guid = "";
    String action = "";
    string strMsg = "";
    Maticsoft.DAL.ConJiZhang ljizhang = new Maticsoft.DAL.ConJiZhang();
    Maticsoft.Model.ConJiZhang jizhang = new Maticsoft.Model.ConJiZhang();
    Maticsoft.DAL.ConCategory category = new Maticsoft.DAL.ConCategory();
    Maticsoft.DAL.SysAccount laccount = new Maticsoft.DAL.SysAccount();
    Maticsoft.DAL.SysPersonnel person = new Maticsoft.DAL.SysPersonnel();
    Maticsoft.DAL.SysPersonnelDept dept = new Maticsoft.DAL.SysPersonnelDept();
    public string sql = "";
    public DataTable dt = new DataTable();
    public DataTable dtree = new DataTable();
    public bool selectMany = false;
    public int maxSelectCount = -1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // action and guid are read again on every request, postbacks included, so the save handler
        // still knows the mode and the record id.
        action = Request.QueryString["action"] ?? ""; 
        guid = Request.QueryString["guid"] ?? "";
         
        if (!IsPostBack)
        {
            StrHelper.Bind_ddl_dept(dept.GetList(""), ref ddl_deptList);
            // Rows with c_id 1 or 2 become the type choices, and the selected one roots the tree
            // below.
            dtree = category.GetList(" c_id=1 or c_id=2  ").Tables[0];

            StrHelper.BindTreeNode(ref rbl_type_list, ref dtree);

            dtree = category.GetList(" 1=1 ").Tables[0];
            // The whole category table is passed in and the tree is built under the selected type.
            // This needs the type list to have a selected value that converts to an int.
            StrHelper.InitZeroTreeTemp(TreeView1.Nodes, ref dtree, Convert.ToInt32(rbl_type_list.SelectedValue.Trim()));
            TreeView1.Attributes.Add("onclick", "treeViewClick();");
            PageDataInit();
        }
    }
    private void PageDataInit()
    {
        if (action.Equals(ACTION_ADD))
        {
             
            // The flag comes back through the redirect after a successful add. Only the text true,
            // in any letter case, ticks the box again.
            string add = Request.QueryString["chkAddContinue"] ?? "";
           if (add != "" && add.ToLower().Equals("true"))
            {
                chkAddContinue.Checked = true;
            }
            else
            {
                chkAddContinue.Checked = false;
            }
            // This box only shows who is entering; save stores CurrentUserId, not this text.
            txt_inputBy.Text = CurrentUserName;
        }
        else if (action.Equals(ACTION_MODIFY))
        {
            chkAddContinue.Enabled = false;
            SetValue(false);
        }
        else if (action.Equals(ACTION_VIEW))
        {
            chkAddContinue.Enabled = false;
            SetValue(true);

        }

    }

    

    protected void SetValue(Boolean isView)
    {

        // guid must hold the numeric record id for modify and view.
        jizhang = ljizhang.GetModel(Convert.ToInt32(guid));
        CategoryId_Display.Text = category.GetTitleByID(jizhang.CategoryId.ToString().Trim());
        CategoryId.Value = jizhang.CategoryId.ToString().Trim();
        txt_inputBy.Text = laccount.GetAccountNameById(jizhang.InputBy);
        txt_address.Text = jizhang.jz_xf_Address.Trim();

        txt_Date.Value = jizhang.jz_Date.ToString().Trim();
        txt_year.Text = jizhang.jz_Year.ToString().Trim();
        txt_month.Text = jizhang.jz_Month.ToString().Trim();
        txt_money.Text = jizhang.jz_Money.ToString();
        // jz_Type 1 checks 收入; any other value checks 支出.
        if (Convert.ToInt32(jizhang.jz_Type.ToString()) == 1)
        {
            this.rb_ShouRu.Checked = true;
            this.rb_ZhiChu.Checked = false;
        }
        else
        {
            this.rb_ShouRu.Checked = false;
            this.rb_ZhiChu.Checked = true;

        }
        // jz_xf_Type drives the payment pair (1 checks 现金), jz_xf_XFFS the consumption pair (0 checks 本地).
        if (Convert.ToInt32(jizhang.jz_xf_Type.ToString()) == 1)
        {
            this.rb_zhifufs1.Checked = true;
            this.rb_zhifufs2.Checked = false;
        }
        else
        {
            this.rb_zhifufs1.Checked = false;
            this.rb_zhifufs2.Checked = true;
        }            
        this.rb_xiaofeifs1.Checked = Convert.ToInt32(jizhang.jz_xf_XFFS.ToString()) == 0;
        this.rb_xiaofeifs2.Checked = !this.rb_xiaofeifs1.Checked;

        
 
        // After picking the stored department, the person list is rebound with all personnel
        // rather than that department's staff, so the stored personId can be found and selected.
        if (jizhang.personId != null)
        {
            ddl_deptList.Items.FindByValue(laccount.GetDeptIdByPerId(Convert.ToInt32(jizhang.personId)).ToString()).Selected = true;
            DataSet ds=person.GetList("");
            StrHelper.Bind_ddl_dept(ds, ref ddl_personList);
            ddl_personList.Items.FindByValue(jizhang.personId.ToString()).Selected = true;
     
        }
        txt_content.Text =jizhang.jz_Desc.Trim();
      
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // CheckInput returns all messages joined together and also leaves them in strMsg, which
        // the else branch shows. An empty result means every check passed.
        if(CheckInput()=="")
        {
            Maticsoft.Model.ConJiZhang model = new Maticsoft.Model.ConJiZhang();
         
               
            if (action.Equals(ACTION_MODIFY))
            {
                // On modify the stored record is loaded first, so fields the form does not set
                // keep their saved values.
                model =ljizhang.GetModel(Convert.ToInt32(guid));
       
               
            }
            model.CategoryId = Convert.ToInt32(CategoryId.Value);
            model.personId = Convert.ToInt32(ddl_personList.SelectedValue);
            // InputBy is set to the current user on modify as well as add.
            model.InputBy = CurrentUserId; 
            // An empty RemarkId leaves jz_RemarkId as loaded on modify, or unset on add.
            if (RemarkId.Value != "")
            {
                
                model.jz_RemarkId = Convert.ToInt32(RemarkId.Value);
            }
            
            model.jz_Date = Convert.ToDateTime(txt_Date.Value);
                
            // Year and month come from the date field; the txt_year and txt_month boxes are not
            // read here.
            model.jz_Month = Convert.ToDateTime(txt_Date.Value).Month;
            model.jz_Year = Convert.ToDateTime(txt_Date.Value).Year;
            // jz_temp1 gets the save time as text; the detail page shows it as lbl_extValue1.
            model.jz_temp1 = DateTime.Now.ToString();

            model.jz_xf_Address = txt_address.Text;

            if (rb_ShouRu.Checked == true)
            {
                model.jz_Type = 1;
                // All minus signs are removed first. Income is stored positive, and an expense
                // entered as 12.5 or -12.5 is stored as -12.5.
                model.jz_Money = Convert.ToDecimal(txt_money.Text.Replace("-", "").Trim());
            }
            else

            {
                model.jz_Type = 0;
                model.jz_Money = Convert.ToDecimal("-"+txt_money.Text.Replace("-", "").Trim());
            }
            // These codes match what SetValue reads back: 本地 is 0, and 现金 (rb_zhifufs1) is 1.
            model.jz_xf_XFFS = rb_xiaofeifs1.Checked == true ? 0 : 1;
            model.jz_xf_Type = rb_zhifufs1.Checked == true ? 1 : 0;
            model.jz_Desc = txt_content.Text;
          
            if (action.Equals(ACTION_ADD))
            {
                ljizhang.Add(model);
                //返回列表
                if (chkAddContinue.Checked == true)
                {
                    // Comes back to a blank add form with the continue box ticked again.
                    Response.Redirect("ConJiZhangEdit.aspx?action=Add&chkAddContinue=True");
                }
                else
                {

                    Response.Redirect("ConJiZhangList.aspx");
                }
            }
            else if (action.Equals(ACTION_MODIFY))
            {
                ljizhang.Update(model);
                Response.Redirect("ConJiZhangList.aspx");
            }
        }
        else
        {
                
            StrHelper.AlertMsg(this.Page, strMsg);
               
        }
 
    }
    protected string CheckInput()
    {
        strMsg = "";
        if (txt_Date.Value == "")
        { strMsg += "请输入日期！"; }

        // txt_year is filled only by txt_year_TextChanged, so this check fails until that event
        // has copied the date.
        if (txt_year.Text == "")
        { strMsg += "请点击年份输入框！"; }

        // The value 0 stands for no person chosen.
        if (ddl_personList.SelectedValue == "0")
        { strMsg += "请选择相关人员！"; }      

        if (CategoryId.Value == "")
        { strMsg += "请选择类别！"; }
        if (txt_money.Text == "")
        { strMsg += "请输入金额！"; }
        if (txt_content.Text == "")
        { strMsg += "请输入说明！"; }

        return strMsg;
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConJiZhangList.aspx");
    }
     

    protected void txt_year_TextChanged(object sender, EventArgs e)
    {
        // Copies year and month out of the chosen date. An empty date only shows an alert.
        if (txt_Date.Value.Trim() != "")
        {
            txt_year.Text = Convert.ToDateTime(txt_Date.Value).Year.ToString();
            txt_month.Text = Convert.ToDateTime(txt_Date.Value).Month.ToString();
          
        }
        else

        {
            StrHelper.AlertMsg(this.Page, "请先选择日期");
        }
    }
    public int GetSelectedTreeNodeId()
    {
        int id = 0;
        // With several checked nodes the last one wins; with none the result is 0.
        foreach (TreeNode oTreeNode in TreeView1.CheckedNodes)
        {
            id = Convert.ToInt32(oTreeNode.Value);
        }
        return id;
    }
    protected void bt_save_Click(object sender, EventArgs e)
    {
        int selTreeId = GetSelectedTreeNodeId();
        // A parent id of 0 marks a root node, which cannot be used as a category.
        if (category.GetParentId(selTreeId) == 0)//根节点
        {
            StrHelper.AlertMsg(this.Page, "不允许选择根节点！"); return;
        }
        CategoryId.Value = selTreeId.ToString();
        // The hidden CategoryId is what save reads; the display text is for the user only.
        CategoryId_Display.Text = category.GetModel(selTreeId).c_name;



    }
    protected void rbl_type_list_SelectedIndexChanged(object sender, EventArgs e)
    {
        dtree = category.GetList(" 1=1 ").Tables[0];
        // The tree is rebuilt under the newly chosen type, and any earlier selection in the tree
        // is lost.
        StrHelper.InitZeroTreeTemp(TreeView1.Nodes, ref dtree, Convert.ToInt32(rbl_type_list.SelectedValue.Trim()));
    }
    protected void ddl_deptList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The department id goes through Convert.ToInt32 first, so only an integer reaches the
        // filter text.
        DataSet ds = person.GetList(" DeptId=" + Convert.ToInt32(ddl_deptList.SelectedValue));
        StrHelper.Bind_ddl_dept(ds, ref ddl_personList); 
    }
}
