/*
 * Maintains a category hierarchy stored as rows linked by c_parentId, with 0 marking a root. The
 * same list, read through dal.GetList, feeds both the TreeView (built recursively in memory) and
 * ddl_treeList (filled by StrHelper.MakeTree). Add, edit and delete all act on the checked tree
 * node, found by GetSelectedTreeNodeId. After any successful change, both controls are rebuilt
 * from a fresh query so they match the table.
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
using System.Drawing;

using Maticsoft.Model;
using Maticsoft.DAL;

public class Admin_ConCategory : AdminPage
{
    protected TreeView TreeView1;
    protected System.Web.UI.WebControls.Image BtnAdd_Img;
    protected Label BtnAdd_Lbl;
    protected LinkButton BtnAdd;
    protected HtmlGenericControl BtnAdd_Li;
    protected System.Web.UI.WebControls.Image BtnEdit_Img;
    protected Label BtnEdit_Lbl;
    protected LinkButton BtnEdit;
    protected HtmlGenericControl BtnEdit_Li;
    protected System.Web.UI.WebControls.Image BtnDelete_Img;
    protected Label BtnDelete_Lbl;
    protected LinkButton BtnDelete;
    protected HtmlGenericControl BtnDelete_Li;
    protected HtmlGenericControl ImageButton;
    protected TextBox txt_cname;
    protected DropDownList ddl_treeList;
    protected HtmlGenericControl ddlShow;
    protected UpdatePanel UpdatePanel1;

    /// <summary>
    /// Filled and saved by bt_save_Click; BtnEdit_Click replaces it with the loaded record, so only
    /// the fields it sets are changed.
    /// </summary>
    Maticsoft.Model.ConCategory category = new Maticsoft.Model.ConCategory();
    Maticsoft.DAL.ConCategory dal = new Maticsoft.DAL.ConCategory();
    public bool selectMany=false;
    public int maxSelectCount=-1;
    DataTable dtddl = new DataTable();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Both controls are built only on the first request; on postbacks, each handler rebuilds
        // them after it changes data.
        if (!IsPostBack)
        {
            InitZeroTree(TreeView1.Nodes);
            // Any click inside the tree calls the client-side treeViewClick function.
            TreeView1.Attributes.Add("onclick", "treeViewClick();");

            // Fills ddl_treeList from every category row, starting from parent value "0" and using
            // c_id as value and c_name as text.
            StrHelper.MakeTree(dal.GetList("").Tables[0], "c_parentId", "0", "c_id", "c_name",ref ddl_treeList,-1);
        }
    }

    #region 树目录列表
    /// <summary>
    /// Returns the Value of the last node in CheckedNodes, or 0 when none is checked; with nodes 3
    /// and 7 checked, the loop ends with 7.
    /// </summary>
    public int GetSelectedTreeNodeId()
    {
        int selectedId = 0;

        foreach (TreeNode tnState in TreeView1.CheckedNodes)
        {
            selectedId = Convert.ToInt32(tnState.Value);
        }

        return selectedId;
    }
    protected void bt_save_Click(object sender, EventArgs e)
    {
        if (txt_cname.Text.Trim() != "")
        {
            int parentId = GetSelectedTreeNodeId();
            // With nothing checked, the new category becomes a root at level 0; otherwise its
            // c_level comes from dal.GetMaxLevel for the chosen parent.
            if (parentId == 0)
            {
                category.c_level = 0;
            }
            else
            {
                category.c_level = dal.GetMaxLevel(parentId);
            }

            category.c_name = txt_cname.Text.Trim();
            category.c_parentId = parentId;
            dal.Add(category);

            // The dropdown is cleared before refilling so that only the rebuilt entries remain.
            InitZeroTree(TreeView1.Nodes);
            ddl_treeList.Items.Clear();
            StrHelper.MakeTree(dal.GetList("").Tables[0], "c_parentId", "0", "c_id", "c_name", ref ddl_treeList, -1);
            txt_cname.Text = "";
        }
        else
        {
            StrHelper.AlertMsg(Page, "分类名称不允许为空！");
        }
    }
    protected void BtnEdit_Click(object sender, EventArgs e)
    {
        if (txt_cname.Text.Trim() != "")
        {
            int categoryId=GetSelectedTreeNodeId();
            // 0 means no node is checked, so there is no record to load.
            if (categoryId == 0)
            {
                StrHelper.AlertMsg(Page, "请选择要编辑的分类！");
                return;
            }
            // The stored record is reloaded so that only c_name changes; its parent and level stay
            // as they are.
            category = dal.GetModel(categoryId);

            category.c_name = txt_cname.Text.Trim();
            dal.Update(category);

            InitZeroTree(TreeView1.Nodes);
            txt_cname.Text = "";
            ddl_treeList.Items.Clear();
            StrHelper.MakeTree(dal.GetList("").Tables[0], "c_parentId", "0", "c_id", "c_name", ref ddl_treeList, -1);
        }
        else
        {
            StrHelper.AlertMsg(Page, "分类名称不允许为空！");
        }
    }
    protected void BtnDel_Click(object sender, EventArgs e)
    {
        // GetSelectedTreeNodeId is called three times, and each call scans the checked nodes
        // again.
        if (GetSelectedTreeNodeId() != 0)
        {
            // A category with children is never deleted, so no row is left pointing at a
            // c_parentId that no longer exists.
            if (!dal.HasChildren(GetSelectedTreeNodeId()))
            {
                dal.Delete(GetSelectedTreeNodeId());

                InitZeroTree(TreeView1.Nodes);
                txt_cname.Text = "";
                ddl_treeList.Items.Clear();
                StrHelper.MakeTree(dal.GetList("").Tables[0], "c_parentId", "0", "c_id", "c_name", ref ddl_treeList, -1);
            }
            else
            {
                StrHelper.AlertMsg(Page, "你选择的分类有子项，请先删除子项！");
            }
        }
        else
        {
            StrHelper.AlertMsg(Page, "请选择要删除的分类！");
        }
    }

    /// <summary>
    /// 创建一级目录树
    /// </summary>
    /// <param name="nds"></param>
    public void InitZeroTree(TreeNodeCollection nds)
    {
        // One query loads every row; the recursion below filters this in-memory table instead of
        // querying each level.
        DataTable dt = dal.GetList("").Tables[0];
        nds.Clear();

        TreeNode tn;
        // Roots are the rows with c_parentId=0, added in table order with no sort.
        foreach (DataRow dr in dt.Select("c_parentId=0"))
        {
            tn = new TreeNode();
            tn.Text = dr["c_name"].ToString();
            tn.Value = dr["c_id"].ToString();
            tn.ImageUrl = "~/admin/Images/icon16_folder.gif";
            // SelectAction.None means clicking a node's text neither selects it nor posts back;
            // the checked state is what the handlers read.
            tn.SelectAction = TreeNodeSelectAction.None;
            nds.Add(tn);

            // Passes the same table down so each subtree is built from rows already loaded.
            InitTree(tn.ChildNodes, Convert.ToInt32(dr["c_id"]), dt);
        }
    }
    /// <summary>
    /// 根据一级目录树，创建子树
    /// </summary>
    /// <param name="nds"></param>
    /// <param name="parentId"></param>
    /// <param name="dt"></param>
    public void InitTree(TreeNodeCollection nds, int parentId, DataTable dt)
    {
        TreeNode tn;
        // Children are ordered by c_level ascending, and each child recurses into its own
        // children. The data must contain no parent cycle, because no visited set stops the
        // recursion.
        foreach (DataRow dr in dt.Select("c_parentId=" + parentId, " c_level asc "))
        {
            tn = new TreeNode();
            tn.Text = dr["c_name"].ToString();
            tn.Value = dr["c_id"].ToString();
            tn.SelectAction = TreeNodeSelectAction.None;
            nds.Add(tn);

            InitTree(tn.ChildNodes, Convert.ToInt32(dr["c_id"]), dt);
        }
    }
    #endregion
}
