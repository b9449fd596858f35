/*
 * Shows one dictionary record and the detail rows that belong to it. The record id comes from the
 * guid query value, which must be an integer. When action is ACTION_VIEW, SetValue fills the
 * header fields and locks them. The detail grid is bound for any action, and cmdReturn goes back
 * to the list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using Maticsoft.Model;
using Maticsoft.DAL;

public class Admin_SysDictDetail : AdminPage
{
    protected TextBox DictName;
    protected RequiredFieldValidator V_DictName;
    protected CustomValidator CustomValidator1;
    protected TextBox DictType;
    protected RequiredFieldValidator V_DictType;
    protected CustomValidator CustomValidator2;
    protected TextBox DictOrder;
    protected RangeValidator RangeValidator1;
    protected CheckBox IsValid;
    protected TextBox DictDesc;
    protected CustomValidator CustomValidator3;
    protected GridView GridView1;
    protected Button cmdReturn;

    Maticsoft.Model.SysDict dictEntity = new Maticsoft.Model.SysDict();
    Maticsoft.DAL.SysDict dictDal = new Maticsoft.DAL.SysDict();
    Maticsoft.Model.SysDictDetail dtlEntity = new Maticsoft.Model.SysDictDetail();
    Maticsoft.DAL.SysDictDetail dtlDal = new Maticsoft.DAL.SysDictDetail();

    String guid = "";
    String action = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing parameter becomes an empty string, so the later comparisons and conversions
        // never see null.
        action = Request.QueryString["action"] == null ? "" : Request.QueryString["action"];
        guid = Request.QueryString["guid"] == null ? "" : Request.QueryString["guid"];
        // All work happens on the first request only; a postback just keeps the current control
        // state.
        if (!Page.IsPostBack)
        {
            if (!IsAdminLogin())
            {
                StrHelper.AlertRedirect(Page, "非管理员用户不允许登陆此页面", "Default.aspx");
                return;
            }
            // Any other action leaves the header fields empty but still binds the detail grid
            // below.
            if (action.Equals(ACTION_VIEW))
            {
                SetValue(true);
            }
            // Convert.ToInt32 throws FormatException when guid is empty or not numeric.
            GridView1.DataSource = dtlDal.GetDictDetailByDictId(Convert.ToInt32(guid));
            GridView1.DataBind();
        }
    }
    protected void SetValue(bool isView)
    {
        dictEntity = dictDal.GetModel(Convert.ToInt32(guid));

        DictName.Text = dictEntity.DictName;
        DictType.Text = dictEntity.DictType;
        DictDesc.Text = dictEntity.DictDesc;
        DictOrder.Text = dictEntity.DictOrder.ToString();

        // IsValid is nullable; only a value whose text is "1" ticks the box, so 1 gives checked
        // while 0 or null give unchecked.
        if (dictEntity.IsValid.HasValue && dictEntity.IsValid.ToString().Trim().Equals("1"))
        {
            IsValid.Checked = true;
        }
        else
        {
            IsValid.Checked = false;
        }
        // View mode makes every header field read-only so that nothing can be edited.
        if (isView)
        {
            IsValid.Enabled = false;
            DictName.ReadOnly = true;
            DictType.ReadOnly = true;
            DictDesc.ReadOnly = true;
            DictOrder.ReadOnly = true;
        }
    }
    protected void cmdReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("SysDict.aspx");
    }
}
