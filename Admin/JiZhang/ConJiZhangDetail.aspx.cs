/*
 * Loads one bookkeeping record, chosen by the jzId query value, and fills read-only labels with
 * its fields. It turns numeric codes into display words and looks up the category title, the
 * person's name and the entering account's name through separate data objects.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class Admin_JiZhang_ConJiZhangDetail : AdminPage
{
    Maticsoft.Model.ConJiZhang entity = new Maticsoft.Model.ConJiZhang();
    Maticsoft.DAL.ConJiZhang jzDal = new Maticsoft.DAL.ConJiZhang();
    Maticsoft.DAL.ConCategory ctDal = new Maticsoft.DAL.ConCategory();
    Maticsoft.DAL.SysAccount accountDal = new Maticsoft.DAL.SysAccount();
 
    public string jzId = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // InitialInfo converts this value with Convert.ToInt32, so the page expects a numeric
        // record id in the query string.
        jzId = Request.QueryString["jzId"] ?? ""; 

         
        // Labels are filled only on the first request; on postback they keep their text through
        // view state.
        if (!IsPostBack)
        {
            InitialInfo();
        }
    }
    public void InitialInfo()
    {
        entity = jzDal.GetModel(Convert.ToInt32(jzId));

        // A jz_Type of 0 shows 支出, and any other value shows 收入.
        lbl_Type.Text = entity.jz_Type == 0 ? "支出" : "收入";
        lbl_Money.Text = entity.jz_Money.ToString();
        lbl_YearMonth.Text = entity.jz_Year + "-" + entity.jz_Month;

        lbl_Category.Text = ctDal.GetTitleByID(entity.CategoryId.ToString());

        lbl_person.Text = accountDal.GetPerNameByPerId(Convert.ToInt32(entity.personId));

        // 有 only says that a remark id is set; the remark itself is not loaded.
        lbl_Remork.Text = entity.jz_RemarkId == null ? "无" : "有";

        lbl_Desc.Text = entity.jz_Desc;

       
        lbl_xf_Address.Text = entity.jz_xf_Address == "" ? "无" : entity.jz_xf_Address;

        // A zero code shows 刷卡 or 本地; any other value, including null, shows 现金 or 网上.
        lbl_xf_Type.Text = entity.jz_xf_Type == 0 && entity.jz_xf_Type != null ? "刷卡" : "现金";
        lbl_xf_xffs.Text = entity.jz_xf_XFFS == 0 && entity.jz_xf_XFFS != null ? "本地" : "网上";

 
        lbl_date.Text = entity.jz_Date.ToString();
        lbl_extValue1.Text = entity.jz_temp1;
        lbl_inputBy.Text = accountDal.GetAccountNameById(entity.InputBy);

    }
}
