public partial class Admin_JiZhang_ConJiZhangQuery
{
    protected global::System.Web.UI.WebControls.RadioButton rb_JieYu;
    protected global::System.Web.UI.WebControls.RadioButton rb_ShouRu;
    protected global::System.Web.UI.WebControls.RadioButton rb_ZhiChu;
    protected global::System.Web.UI.WebControls.DropDownList ddl_year;
    protected global::System.Web.UI.WebControls.DropDownList ddl_month;
    protected global::System.Web.UI.WebControls.TextBox txt_TimeValue;
    protected global::System.Web.UI.WebControls.DropDownList ddl_deptList;
    protected global::System.Web.UI.WebControls.DropDownList ddl_personList;
    protected global::System.Web.UI.WebControls.TextBox txt_RyValue;
    protected global::System.Web.UI.WebControls.DropDownList ddl_treeList;
    protected global::System.Web.UI.WebControls.TextBox txt_CategoryValue;
    protected global::System.Web.UI.WebControls.TextBox txt_Value;
}
