public partial class Admin_JiZhang_ConJiZhangDetail
{
    protected global::System.Web.UI.WebControls.Label lbl_Type;
    protected global::System.Web.UI.WebControls.Label lbl_Money;
    protected global::System.Web.UI.WebControls.Label lbl_YearMonth;
    protected global::System.Web.UI.WebControls.Label lbl_Category;
    protected global::System.Web.UI.WebControls.Label lbl_person;
    protected global::System.Web.UI.WebControls.Label lbl_Remork;
    protected global::System.Web.UI.WebControls.Label lbl_Desc;
    protected global::System.Web.UI.WebControls.Label lbl_xf_Address;
    protected global::System.Web.UI.WebControls.Label lbl_xf_Type;
    protected global::System.Web.UI.WebControls.Label lbl_xf_xffs;
    protected global::System.Web.UI.WebControls.Label lbl_date;
    protected global::System.Web.UI.WebControls.Label lbl_extValue1;
    protected global::System.Web.UI.WebControls.Label lbl_inputBy;
}
