public partial class Admin_PwdMsg_ConPwdList
{
    protected global::System.Web.UI.WebControls.TextBox tb_orderid;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.TextBox txt_title;
    protected global::System.Web.UI.WebControls.TextBox txt_detail;
    protected global::System.Web.UI.WebControls.DropDownList ddl_category;
    protected global::System.Web.UI.WebControls.Button btn_all;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
}
