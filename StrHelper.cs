/*
 * Page helpers for admin pages. They convert strings to numbers and dates with fallbacks, emit
 * client alert and dialog scripts, turn flat category tables into indented drop-down lists, radio
 * lists and tree views, and run small database lookups. The hierarchy helpers read rows with c_id,
 * c_parentId, c_name and sometimes c_level, where c_parentId 0 marks a root. They walk rows depth
 * first, emitting each parent and then its whole subtree before the next sibling. Script helpers
 * either register a block through ScriptManager, which also works during partial postbacks, or
 * write a script tag straight into the response.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;

public class StrHelper
{
    public StrHelper()
    {
    }
    /// <summary>
    /// 将字符串转化为数字，用于金额格式
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static decimal getDec(string str)
    {
        if (str == "" || str == null)
        {
            str = "0";
        }
        // Drops one leading minus and turns each dot into a digit so that isNumber accepts signed
        // decimals. For example, "-12.50" is checked as "12050" and then "-12.50" is converted
        // whole to -12.50. "1,000" or "abc" fails the check and gives 0, and null or empty input
        // becomes 0.
        if (isNumber(str.Substring(str.StartsWith("-") ? 1 : 0).Replace('.', '0')))
        {
            return Convert.ToDecimal(str);
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// 判断是否是数字
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public static bool isNumber(string s)
    {
        // i counts numeric characters and is set to -1 at the first non-numeric one. The result is
        // therefore true only for a non-empty string made entirely of characters Char.IsNumber
        // accepts, which includes Unicode numerals beyond 0-9. An empty string leaves i at 0 and
        // returns false.
        int i = 0;
        foreach (char myChar in s.ToCharArray())
        {
            if (Char.IsNumber(myChar))
            {
                i += 1;
            }
            else
            {
                i = -1;
                break;
            }
        }
        if (i > 0) return true;
        return false;
    }
    /// <summary>
    /// 将字符串转换为日期格式
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static DateTime GetDateTime(string str)
    {
        if (str == "" || str == null)
        {
            // Null or empty input maps to 1 January 1900 as a sentinel date. Any other text goes
            // to Convert.ToDateTime, which parses with the current culture and throws
            // FormatException on text it cannot read.
            str = "1900-1-1";
        }
        return (Convert.ToDateTime(str));
    }
    /// <summary>
    /// 将带小数点的字符串转化为带两位小数的字符串
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string GetStr(string str)
    {
        // Truncates to at most two decimals; it never rounds or pads. In "3.14159" the dot is at
        // index 1, so Math.Min(7, 4) keeps "3.14", while "3.1" stays "3.1". A string with no dot,
        // or with the dot as its first character, is returned unchanged.
        if (str.IndexOf('.') > 0)
        {
            return str.Substring(0, Math.Min(str.Length, str.IndexOf('.') + 3));
        }
        else
        {
            return str;
        }
    }
    /// <summary>
    /// 客户端弹出窗体
    /// </summary>
    /// <param name="P"></param>
    /// <param name="msg"></param>
    public static void AlertMsg(System.Web.UI.Page P,  string msg)
    {
        // JavaScriptStringEncode escapes quotes and control characters so the message stays inside
        // the alert's string literal. Registration is keyed by page type and "script1", so a
        // second call with the same key in one request is ignored.
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(P, P.GetType(), "script1", ";alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');", true);
    }
    /// <summary>
    /// 和样式中Content连接时使用
    /// </summary>
    /// <param name="P"></param>
    /// <param name="con"></param>
    /// <param name="msg"></param>
    public static void AlertMsgMater(Page P, string con, string msg)
    {
        // con names a ContentPlaceHolder on the page's master page. Registering against that
        // control lets the alert run when an update panel inside it refreshes. The page needs a
        // master page holding that control, or the lookup and cast fail.
        System.Web.UI.WebControls.ContentPlaceHolder con1 = (System.Web.UI.WebControls.ContentPlaceHolder)P.Master.FindControl(con);
        ScriptManager.RegisterClientScriptBlock(con1, P.GetType(), "script2", ";alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');", true);
    }
    /// <summary>
    /// 弹出窗体并跳转
    /// </summary>
    /// <param name="P"></param>
    /// <param name="msg"></param>
    /// <param name="url"></param>
    public static void AlertRedirect(Page P, string msg, string url)
    {
        // Shows the alert and then navigates. Both the message and the URL are encoded as
        // JavaScript strings, and the key "script3" keeps this block apart from the other alerts.
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(P, P.GetType(), "script3", ";alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';", true);
    }

    /// <summary>
    /// 打开模态窗口
    /// </summary>
    /// <param name="page">当前页对象</param>
    /// <param name="URL">URL地址</param>
    /// <param name="PageName">窗口标题</param>
    /// <param name="Win_Width">窗口宽度</param>
    /// <param name="Win_Hight">窗口高度</param>
    /// <param name="Left">窗口左边距x，最大值为屏幕宽度</param>
    /// <param name="Top">窗口左下边距y，最大值为屏幕高度</param>
    /// <param name="CenterFlag">是否居中显示窗口，此时x,y无效,yes or no</param>
    /// <param name="Status">是否显示状态栏,yes or no</param>
    /// <param name="ParentFlag">新对象</param>
    public static void OpenNewWindow(System.Web.UI.Page page, string URL, string PageName, string Win_Width, string Win_Hight, string Left, string Top, string CenterFlag, string Status, bool ParentFlag)
    {
        // ParentFlag picks showModalDialog when true and showModelessDialog otherwise. Size,
        // position, centering and status values go into the dialog feature string as given, so
        // they must be bare numbers or yes/no. The script tag is written straight to the response
        // rather than registered.
        string JScript;
        if (ParentFlag)
            JScript = @"<script language=javascript>showModalDialog('" + URL + "','" + PageName + "','dialogWidth:" + Win_Width + "px;dialogHeight:" + Win_Hight + "px;dialogLeft:" + Left + "px;dialogTop:" + Top + "px;center:" + CenterFlag + ";help:no;resizeable:yes;status:" + Status + "')</script>";
        else
            JScript = @"<script language=javascript>showModelessDialog('" + URL + "','" + PageName + "','dialogWidth:" + Win_Width + "px;dialogHeight:" + Win_Hight + "px;dialogLeft:" + Left + "px;dialogTop:" + Top + "px;center:" + CenterFlag + ";help:no;resizeable:yes;status:" + Status + "')</script>";

        page.Response.Write(JScript);
    }
    /// <summary>
    /// 打开模态窗口
    /// </summary>
    /// <param name="page">当前页指针</param>
    /// <param name="URL">URL</param>
    /// <param name="PageName">窗口标题</param>
    /// <param name="Win_Width">窗口宽度</param>
    /// <param name="Win_Hight">窗口高度</param>
    /// <param name="Left">窗口左边距x，最大值为屏幕宽度</param>
    /// <param name="Top">窗口左下边距y，最大值为屏幕高度</param>
    /// <param name="CenterFlag">是否居中显示窗口，此时x,y无效,yes or no</param>
    /// <param name="ParentFlag">新对象</param>
    public static void OpenNewWindow(System.Web.UI.Page page, string URL, string PageName, string Win_Width, string Win_Hight, string Left, string Top, string CenterFlag, bool ParentFlag)
    {
        // Same as the overload above, except the status bar is always off.
        string JScript;
        if (ParentFlag)
            JScript = @"<script language=javascript>showModalDialog('" + URL + "','" + PageName + "','dialogWidth:" + Win_Width + "px;dialogHeight:" + Win_Hight + "px;dialogLeft:" + Left + "px;dialogTop:" + Top + "px;center:" + CenterFlag + ";help:no;resizeable:yes;status:no')</script>";
        else
            JScript = @"<script language=javascript>showModelessDialog('" + URL + "','" + PageName + "','dialogWidth:" + Win_Width + "px;dialogHeight:" + Win_Hight + "px;dialogLeft:" + Left + "px;dialogTop:" + Top + "px;center:" + CenterFlag + ";help:no;resizeable:yes;status:no')</script>";

        page.Response.Write(JScript);
    }
    /// <summary>
    /// 打开模态窗口
    /// </summary>
    /// <param name="page">当前页对象</param>
    /// <param name="URL">URL地址</param>
    /// <param name="PageName">窗口标题</param>
    /// <param name="Win_Width">窗口宽度</param>
    /// <param name="Win_Hight">窗口高度</param>
    /// <param name="Left">窗口左边距x，最大值为屏幕宽度</param>
    /// <param name="Top">窗口左下边距y，最大值为屏幕高度</param>
    /// <param name="ParentFlag">新对象</param>
    public static void OpenNewWindow(System.Web.UI.Page page, string URL, string PageName, string Win_Width, string Win_Hight, string Left, string Top, bool ParentFlag)
    {
        // Centering is fixed to no, so only the given left and top values place the dialog.
        String JScript;
        if (ParentFlag)
        {
            JScript = @"<script language=javascript>showModalDialog('" + URL + "','" + PageName + "','dialogWidth:" + Win_Width + "px;" +
                "dialogHeight:" + Win_Hight + "px;dialogLeft:" + Left + "px;dialogTop:" + Top + "px;center:no;help:no;resizeable:yes;status:no')</script>";
        }
        else
        {
            JScript = @"<script language=javascript>showModelessDialog('" + URL + "','" + PageName + "','dialogWidth:" + Win_Width + "px;" +
                "dialogHeight:" + Win_Hight + "px;dialogLeft:" + Left + "px;dialogTop:" + Top + "px;center:no;help:no;resizeable:yes;status:no')</script>";
        }

        page.Response.Write(JScript);
    }
    /// <summary>
    /// 打开模态窗口
    /// </summary>
    /// <param name="page">当前页对象</param>
    /// <param name="URL">URL地址</param>
    /// <param name="PageName">窗口标题</param>
    /// <param name="Win_Width">窗口宽度px</param>
    /// <param name="Win_Hight">窗口高度px</param>
    /// <param name="ParentFlag">新对象</param>
    public static void OpenNewWindow(System.Web.UI.Page page, string URL, string PageName, string Win_Width, string Win_Hight, bool ParentFlag)
    {
        // Places the dialog at 0px from the left and top, with no centering.
        string JScript;
        if (ParentFlag)
            JScript = @"<script language=javascript>showModalDialog('" + URL + "','" + PageName + "','dialogWidth:" + Win_Width + "px;" +
                "dialogHeight:" + Win_Hight + "px;dialogLeft:0px;dialogTop:0px;center:no;help:no;resizeable:yes;status:no')</script>";
        else
            JScript = @"<script language=javascript>showModelessDialog('" + URL + "','" + PageName + "','dialogWidth:" + Win_Width + "px;" +
                "dialogHeight:" + Win_Hight + "px;dialogLeft:0px;dialogTop:0px;center:no;help:no;resizeable:yes;status:no')</script>";

        page.Response.Write(JScript);
    }
    /// <summary>
    /// 打开模态窗口
    /// </summary>
    /// <param name="page">当前页对象</param>
    /// <param name="URL">URL地址</param>
    /// <param name="Win_Width">窗口宽度</param>
    /// <param name="Win_Hight">窗口高度</param>
    /// <param name="ParentFlag">新对象</param>
    public static void OpenNewWindow(System.Web.UI.Page page, string URL, string Win_Width, string Win_Hight, bool ParentFlag)
    {
        // Passes an empty window name and fixes the position at 200px from the left and top.
        string JScript;
        if (ParentFlag)
            JScript = @"<script language=javascript>showModalDialog('" + URL + "'" + ",'','dialogWidth:" + Win_Width + "px;" +
                "dialogHeight:" + Win_Hight + "px;dialogLeft:200px;dialogTop:200px;center:no;help:no;resizeable:yes;status:no')</script>";
        else
            JScript = @"<script language=javascript>showModelessDialog('" + URL + "'" + ",'','dialogWidth:" + Win_Width + "px;" +
                "dialogHeight:" + Win_Hight + "px;dialogLeft:200px;dialogTop:200px;center:no;help:no;resizeable:yes;status:no')</script>";

        page.Response.Write(JScript);
    }
    /// <summary>
    /// 打开模态窗口
    /// </summary>
    /// <param name="page">当前页指针</param>
    /// <param name="type">类型</param>
    /// <param name="URL">URL</param>
    /// <param name="PageName">窗口标题</param>
    /// <param name="Win_Width">窗口宽度</param>
    /// <param name="Win_Hight">窗口高度</param>
    /// <param name="ParentFlag">新对象</param>
    public static void OpenNewWindow(System.Web.UI.Page page, int type, string URL, string PageName, string Win_Width, string Win_Hight, bool ParentFlag)
    {
        // Builds the call without script tags because RegisterClientScriptBlock adds them when its
        // last argument is true. The dialog is centered, and the key "script4" allows one such
        // dialog per page type per request.
        string JScript;
        if (ParentFlag)
            JScript = @"showModalDialog('" + URL + "'" + ",'" + PageName + "','dialogWidth:" + Win_Width + "px;" +
                "dialogHeight:" + Win_Hight + "px;dialogLeft:200px;dialogTop:200px;center:yes;help:no;resizeable:yes;status:no')";
        else
            JScript = @"showModelessDialog('" + URL + "'" + ",'" + PageName + "','dialogWidth:" + Win_Width + "px;" +
                                    "dialogHeight:" + Win_Hight + "px;dialogLeft:200px;dialogTop:200px;center:yes;help:no;resizeable:yes;status:no')";

        ScriptManager.RegisterClientScriptBlock(page, page.GetType(), "script4", ";" + JScript + ";", true);
    }

    /// <summary>
    /// 绑定下拉控件
    /// </summary>
    /// <param name="page"></param>
    /// <param name="ddl"></param>
    /// <param name="dt"></param>
    public static void BindDdlList(Page page, ref System.Web.UI.WebControls.DropDownList ddl, DataTable dt)
    {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Each row's c_level sets how many full-width spaces go before its name, and non-root
            // levels also get a "└─" mark. For example, level 2 "Books" becomes two full-width
            // spaces, then "└─Books", while level 0 names stay unchanged. The caller's table is
            // changed in place, because c_name is overwritten in dt.
            int level = Convert.ToInt32(dt.Rows[i]["c_level"].ToString());
            string space = string.Empty;
            for (int j = 0; j < level; j++)
            {
                space += "　";
            }
            if (level != 0)
            {
                space += "└─";
            }
            else
            {
                space = space.Trim();
            }
            dt.Rows[i]["c_name"] = space + dt.Rows[i]["c_name"].ToString();
        }
        BindingDL(dt, ref ddl);
    }
    private static void BindingDL(DataTable DT, ref System.Web.UI.WebControls.DropDownList ddl)
    {
        // Builds a fresh two-column table so the list holds only text and value, with a
        // "---请选择---" item of value 0 always first.
        DataTable NewDT = new DataTable();
        NewDT.Columns.Add("c_name");
        NewDT.Columns.Add("c_id");
        DataRow f = NewDT.NewRow();
        f["c_name"] = "---请选择---";
        f["c_id"] = "0";
        NewDT.Rows.Add(f);

        DataView dv = DT.DefaultView;
        // Roots are rows with c_parentId 0. Each root is added, then BindingChild appends all its
        // descendants, so roots A and B with A's child C bind as placeholder, A, C, B.
        dv.RowFilter = "[c_parentId]=0";
        foreach (DataRowView MyRow in dv)
        {
            f = NewDT.NewRow();
            f["c_name"] = MyRow["c_name"].ToString();
            f["c_id"] = MyRow["c_id"].ToString();
            NewDT.Rows.Add(f);
            BindingChild(dv, NewDT, f, MyRow["c_id"].ToString());
        }
        ddl.DataSource = NewDT;
        ddl.DataTextField = "c_name";
        ddl.DataValueField = "c_id";
        ddl.DataBind();
    }
    private static void BindingChild(DataView dv, DataTable dt, DataRow dr, string parent)
    {
        // Reuses the caller's DataView and resets its filter to the children of parent, recursing
        // into each child before moving to the next. parent is concatenated into the filter, so it
        // must be a numeric ID, and parent links must lead back to a root for the recursion to
        // end.
        dv.RowFilter = "[c_parentId]=" + parent;
        foreach (DataRowView MyRow in dv)
        {
            dr = dt.NewRow();
            dr["c_name"] = MyRow["c_name"].ToString();
            dr["c_id"] = MyRow["c_id"].ToString();
            dt.Rows.Add(dr);
            BindingChild(dv, dt, dr, MyRow["c_id"].ToString());
        }
    }
    /// <summary>
    /// 通过分类Id 取得相应分类名称
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static String GetCategoryNameById(int id)
    {
        Maticsoft.DAL.ConCategory categoryBll = new Maticsoft.DAL.ConCategory();
        // The ID must match an existing category, because GetModel's result is read directly.
        return categoryBll.GetModel(id).c_name;
    }

    /// <summary>
    /// 分级树加载
    /// </summary>
    /// <param name="nds"></param>
    /// <param name="dtree"></param>
    public static void InitZeroTree(TreeNodeCollection nds, ref DataTable dtree)
    {
        // Clearing first means repeated calls rebuild the tree instead of duplicating it. Root
        // nodes get a folder icon, and SelectAction None stops every node from posting back when
        // clicked.
        nds.Clear();
        foreach (DataRow dr in dtree.Select("c_parentId=0"))
        {
            TreeNode tNode = new TreeNode();
            tNode.Text = dr["c_name"].ToString();
            tNode.Value = dr["c_id"].ToString();
            tNode.ImageUrl = "~/admin/Images/icon16_folder.gif";
            tNode.SelectAction = TreeNodeSelectAction.None;
            nds.Add(tNode); //增加子节点 
            //递归添加子节点 
            InitTree(tNode.ChildNodes, Convert.ToInt32(dr["c_id"]), dtree);
        }
    }

    /// <summary>
    /// 分级树加载
    /// </summary>
    /// <param name="nds"></param>
    /// <param name="parentId"></param>
    /// <param name="dt"></param>
    public static void InitTree(TreeNodeCollection nds, int parentId, DataTable dt)
    {
        // Children are sorted by c_level ascending before being added. Each new node's ChildNodes
        // is filled recursively, so the whole subtree under parentId is built depth first.
        foreach (DataRow dr in dt.Select("c_parentId=" + parentId, " c_level asc "))
        {
            TreeNode tNode = new TreeNode();
            tNode.Text = dr["c_name"].ToString();
            tNode.Value = dr["c_id"].ToString();
            tNode.SelectAction = TreeNodeSelectAction.None;
            nds.Add(tNode); //增加子节点 
            InitTree(tNode.ChildNodes, Convert.ToInt32(dr["c_id"]), dt);
        }
    }

    /// <summary>
    /// 分级树加载
    /// </summary>
    /// <param name="nds"></param>
    /// <param name="dtree"></param>
    /// <param name="cId"></param>
    public static void InitZeroTreeTemp(TreeNodeCollection nds, ref DataTable dtree, int cId)
    {
        nds.Clear();
        foreach (DataRow dr in dtree.Select("c_parentId=0"))
        {
            // Only the root whose trimmed c_id equals cId is built, along with its subtree. If no
            // root matches, the collection stays empty.
            if (dr["c_id"].ToString().Trim().Equals(cId.ToString()))
            {
                TreeNode tNode = new TreeNode();
                tNode.Text = dr["c_name"].ToString();
                tNode.Value = dr["c_id"].ToString();
                tNode.ImageUrl = "~/admin/Images/icon16_folder.gif";
                tNode.SelectAction = TreeNodeSelectAction.None;
                nds.Add(tNode); //增加子节点 
                //递归添加子节点 
                InitTree(tNode.ChildNodes, Convert.ToInt32(dr["c_id"]), dtree);
            }
        }
    }

    /// <summary>
    /// 单选数据绑定
    /// </summary>
    /// <param name="rblist"></param>
    /// <param name="dt"></param>
    public static void BindTreeNode(ref RadioButtonList rblist, ref DataTable dt)
    {
        rblist.Items.Clear();
        rblist.DataSource = dt;
        rblist.DataBind();
        // The bound data must contain an item with value "2", which becomes the default selection;
        // FindByValue returns null otherwise.
        rblist.Items.FindByValue("2").Selected = true;
    }

    #region 递归数据显示
    /// <summary> 
    /// 生成树型结构 
    /// </summary> 
    /// <param name="dtNodeSets">数据表</param> 
    /// <param name="strParentColumn">父级ID列的列名</param> 
    /// <param name="strRootValue">根节 点的值</param> 
    /// <param name="strIndexColumn">ID列的列名</param> 
    /// <param name="strTextColumn">节点的文本的列名</param> 
    /// <param name="drpBind">下拉控件对象</param> 
    /// <param name="i">当前层级，决定所需缩进的空格数</param>
    public static void MakeTree(DataTable dtNodeSets,
        string strParentColumn, string strRootValue, string strIndexColumn, string strTextColumn, ref DropDownList drpBind, int i)
    {
        // i is the depth of the children about to be listed. A first call with 0 puts one
        // full-width space before "├" for direct children of strRootValue, two for their children,
        // and so on. Items are appended to the existing list, which is not cleared.
        i = i + 1;
        DataView dataViewNodeSets = new DataView(dtNodeSets);
        // The filter is built as column=value without quoting, so strRootValue must be a literal
        // the DataView expression accepts, such as a number.
        dataViewNodeSets.RowFilter = strParentColumn + "=" + strRootValue; //父节点的ID; 
        String space = "";
        for (int j = 0; j < i; j++)
        {
            space += "　";
        }
        foreach (DataRowView drvChildNode in dataViewNodeSets)
        {
            ListItem T = new ListItem(space + "├" + drvChildNode[strTextColumn].ToString(), drvChildNode[strIndexColumn].ToString());
            drpBind.Items.Add(T);
            MakeTree(//递归 
                dtNodeSets,
                strParentColumn,
                drvChildNode[strIndexColumn].ToString(),
                strIndexColumn,
                strTextColumn,
                ref drpBind, i);
        }
        i = i - 1;
    }
    #endregion

    public static void Bind_ddl_dept(DataSet ds, ref System.Web.UI.WebControls.DropDownList ddlist)
    {
        DataTable dt = ds.Tables[0];
        ddlist.DataSource = dt;
        ddlist.DataBind();
        // DataBind replaces the items, so inserting afterwards keeps "----请选择----" with value 0 at
        // the top. Text and value come from whatever DataTextField and DataValueField the control
        // already has.
        ddlist.Items.Insert(0, new ListItem("----请选择----", "0"));

    }

    public static int GetMaxId(string columnName, string tableName)
    {
        return Maticsoft.DBUtility.DbHelperSQL.GetMaxID(columnName, tableName);
    }

    /// <summary>
    /// 获取当前表最大的ID自动加1
    /// </summary>
    /// <param name="columnName"></param>
    /// <param name="tableName"></param>
    /// <param name="increment"></param>
    public static int GetMaxId(string columnName, string tableName, int increment)
    {
        // Adds increment to whatever GetMaxID returns; for example, 41 with increment 1 gives 42,
        // the ID for a new row.
        return Maticsoft.DBUtility.DbHelperSQL.GetMaxID(columnName, tableName) + increment;
    }

    /// <summary>
    /// 根据datictype,dictDtlItem取得sysdictdetail中一条数据
    /// </summary>
    /// <param name="dictType"></param>
    /// <param name="dictDtlItem"></param>
    /// <returns></returns>
    public static Maticsoft.Model.SysDictDetail GetDictDtl(string dictType, string dictDtlItem)
    {
        Maticsoft.DAL.SysDict sysDictBll = new Maticsoft.DAL.SysDict();
        Maticsoft.DAL.SysDictDetail sysDictDtlBll = new Maticsoft.DAL.SysDictDetail();
        // Resolves the dictionary type to its ID first, then fetches the detail row for that ID
        // and item.
        int dictId = sysDictBll.GetDictIdByDictType(dictType);
        return sysDictDtlBll.GetDictDetailBydictIdDictDtlItem(dictId, dictDtlItem);
    }

    /// <summary>
    /// 取类型，聚类
    /// </summary>
    /// <param name="tName"></param>
    /// <returns></returns>
    public static DataTable GetDistinctCategory(string tName)
    {
        // Returns each category used in the given table once, joined to ConCategory for its name.
        // tName goes into the FROM clause as given, so it must name a table with a CategoryId
        // column.
        string sqlQuery = "select distinct l.CategoryId,c.c_name  from " + tName + " l,ConCategory c where l.CategoryId = c.c_id";
        return Maticsoft.DBUtility.DbHelperSQL.Query(sqlQuery).Tables[0];
    }

    /// <summary>
    /// 绑定类型下拉控件
    /// </summary>
    /// <param name="tName"></param>
    /// <param name="ddl"></param>
    public static void GetDistinctCategory(string tName, ref DropDownList ddl)
    {
        // The field names match the columns the query returns, and the placeholder is inserted
        // after binding so it stays first.
        ddl.DataTextField = "c_name";
        ddl.DataValueField = "CategoryId";
        ddl.DataSource = GetDistinctCategory(tName);
        ddl.DataBind();
        ddl.Items.Insert(0, new ListItem("---请选择---", "0"));
    }
}
