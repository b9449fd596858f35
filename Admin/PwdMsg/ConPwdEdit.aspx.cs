/*
 * Adds or edits one password record and stores its content DES-encrypted with the current admin's
 * encryption key. On the first request, a Modify action loads the record, keeps the ciphertext in
 * hf_pwd and shows it in txt_pwd; an Add action only pre-fills the date, and both build the
 * category tree. An edit can be saved only after bt_encodeShow_Click checks the entered key,
 * decrypts into txt_pwd and sets hf_isSave to "1". BtnSave_Click then re-encrypts txt_pwd, so
 * saving without that step would encrypt the ciphertext a second time. The node checked in the
 * tree and confirmed with bt_save_Click becomes the record's category.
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
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


public partial class Admin_PwdMsg_ConPwdEdit : AdminPage
{
    private int accountId;
    private string guid = "";
    private string action = "";
    Maticsoft.Model.ConPassword password = new Maticsoft.Model.ConPassword();
    Maticsoft.DAL.ConPassword dal = new Maticsoft.DAL.ConPassword();
    Maticsoft.DAL.ConCategory category = new Maticsoft.DAL.ConCategory();

    protected void Page_Load(object sender, EventArgs e)
    {
        guid = Request.QueryString["guid"] ?? "";
        action = Request.QueryString["action"] ?? "";

        // Fields are filled only on the first request so that postbacks keep the user's edits.
        if (!Page.IsPostBack)
        {
            if (action.Equals(AdminPage.ACTION_MODIFY))
            {
                SetValues(true);
               
            }
            else 
            {
                txt_date.Text = DateTime.Now.ToString();
            }
            InitZeroTree(TreeView1.Nodes);
            TreeView1.Attributes.Add("onclick", "treeViewClick();");
        }
    }
    /// <summary>
    /// 获取密码信息,绑定密码、分类信息到客户端
    /// </summary>
    protected void SetValues(bool isview)
    {
        password = dal.GetModel(Convert.ToInt32(guid));
        txt_name.Text = password.pw_Title;
        txt_desc.Text = password.pw_Detail;
        hf_pwd.Value = password.pw_ContentPwd.Trim();
        txt_pwd.Text = password.pw_ContentPwd;
        txt_date.Text = password.pw_inputTime.ToString();

        txt_c_name.Text = category.GetModel(password.CategoryId.Value).c_name;
        hf_categoryId.Value = password.CategoryId.ToString();
    }

    protected void BtnSave_Click(object sender, EventArgs e)
    {
        if (action.Equals(AdminPage.ACTION_ADD))
        {
            // A new record has no ciphertext to unlock, so the decrypt step is skipped by forcing
            // the save flag.
            hf_isSave.Value = "1";
        }
        if (hf_isSave.Value.Equals("1"))
        {
            accountId = CurrentUserId;
            password.pw_Title = txt_name.Text.Trim();
            password.pw_Detail = txt_desc.Text.Trim();
            password.pw_ContentPwd = strDES.EncryptDES(txt_pwd.Text.Trim(), CurrentEnPwd);//对密码进行加密
            password.CategoryId = Convert.ToInt32(hf_categoryId.Value);
            // An empty date box falls back to the current time; any other text must parse as a
            // date or Convert.ToDateTime throws.
            password.pw_inputTime = txt_date.Text == "" ? DateTime.Now : Convert.ToDateTime(txt_date.Text);
            password.inputBy = AdminPage.CurrentUserId;
            if (action.Equals(AdminPage.ACTION_ADD))
            {
                dal.Add(password);
                // With chkAddContinue checked, the user returns to an empty Add form for the next
                // entry.
                if (chkAddContinue.Checked)
                {
                    Response.Redirect("ConPwdEdit.aspx?action=Add");
                }
                else
                {
                    Response.Redirect("ConPwdList.aspx");
                }
            }
            if (action.Equals(AdminPage.ACTION_MODIFY))
            {

                // The id from the query string picks which row Update overwrites.
                password.pw_Id = Convert.ToInt32(guid);
           
                dal.Update(password);
                Response.Redirect("ConPwdList.aspx");
            }
        }
        else {
            StrHelper.AlertMsg(this.Page,"请输入加密密码后，点击”显示加密“按钮后，才可以保存加密修改！");
            return;
        }
        
    }
    protected void BtnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("ConPwdList.aspx");
    }
    /// <summary>
    /// 设置站点分类左侧树形层级目录
    /// </summary>
    #region TreeView public interface
    //获取选中的树节点
    public int GetSelectedTreeNodeId()
    {
        // Returns the value of the last checked node in collection order, or 0 when nothing is
        // checked.
        int id = 0;
        foreach (TreeNode node in TreeView1.CheckedNodes)
        {
            id = Convert.ToInt32(node.Value);
        }
        return id;
    }
    //确定树上当前选中的节点并为文本框赋值
    protected void bt_save_Click(object sender, EventArgs e)
    {
        int cid = GetSelectedTreeNodeId();
        // A category whose parent id is 0 is a root, and roots are rejected as the record's
        // category.
        if (category.GetParentId(cid) == 0)
        {
            StrHelper.AlertMsg(this.Page, "不允许选择根节点！");
            return;
        }
        hf_categoryId.Value = cid.ToString();
        txt_c_name.Text = category.GetModel(cid).c_name;
      
    }

    //初始化树
    public int maxSelectCount = -1;
    public bool selectMany = false;
    public void InitZeroTree(TreeNodeCollection nds)
    {
        // Only category 3 and its direct children are loaded, so roots are the rows here with
        // c_parentId 0 and the recursion finds no grandchildren. If category 3 has parent 0, the
        // tree is that node plus one level of children.
        DataTable dt = category.GetList(" c_parentId=3 or c_id =3 ").Tables[0];
        nds.Clear();
        foreach (DataRow dr in dt.Select("c_parentId=0"))
        {
            TreeNode nd = new TreeNode();
            nd.Text = dr["c_name"].ToString();
            nd.Value = dr["c_id"].ToString();
            nd.ImageUrl = "~/admin/Images/icon16_folder.gif";
            // SelectAction None makes the node text not clickable, so the choice is read from
            // checked nodes by GetSelectedTreeNodeId.
            nd.SelectAction = TreeNodeSelectAction.None;
            nds.Add(nd);
            InitTree(nd.ChildNodes, Convert.ToInt32(dr["c_id"]), dt);
          

        }

    }
    public void InitTree(TreeNodeCollection nds, int parentId, DataTable dt)
    {
        // Children are sorted by c_level ascending, and each call recurses on the new node using
        // the same table.
        foreach (DataRow dr in dt.Select("c_parentId=" + parentId, " c_level asc "))
        {
           TreeNode nd = new TreeNode();
            nd.Text = dr["c_name"].ToString();
            nd.Value = dr["c_id"].ToString();
            nd.SelectAction = TreeNodeSelectAction.None;
            nds.Add(nd);
            InitTree(nd.ChildNodes, Convert.ToInt32(dr["c_id"]), dt);
        
        }
    }
    #endregion
    protected void bt_encodeShow_Click(object sender, EventArgs e)
    {
        // Only a key equal to the current admin's encryption key unlocks the stored ciphertext and
        // enables saving.
        if (txt_EcodePwd.Text.Trim().Equals(AdminPage.CurrentEnPwd.Trim()))
        {
            hf_isSave.Value = "1";
            txt_pwd.Text = strDES.DecryptDES(hf_pwd.Value.Trim(), txt_EcodePwd.Text.Trim());
        }
        else
            StrHelper.AlertMsg(this.Page,"加密密码错误！");
    }

}
