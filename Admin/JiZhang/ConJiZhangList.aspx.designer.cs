public partial class Admin_JiZhang_ConJiZhangList
{
    protected global::System.Web.UI.WebControls.TextBox txt_year;
    protected global::System.Web.UI.WebControls.TextBox txt_month;
    protected global::System.Web.UI.WebControls.DropDownList ddl_category;
    protected global::System.Web.UI.WebControls.DropDownList ddl_deptList;
    protected global::System.Web.UI.WebControls.DropDownList ddl_personList;
    protected global::System.Web.UI.WebControls.RadioButton rb_QueryShouru;
    protected global::System.Web.UI.WebControls.RadioButton rb_QueryZhichu;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
