public partial class Admin_Remarks_RemarkList
{
    protected global::System.Web.UI.WebControls.TextBox txt_Title;
    protected global::System.Web.UI.WebControls.DropDownList ddl_RemarkCategory;
    protected global::System.Web.UI.WebControls.DropDownList ddl_deptList;
    protected global::System.Web.UI.WebControls.DropDownList ddl_personList;
    protected global::System.Web.UI.WebControls.RadioButton rdIsSuc1;
    protected global::System.Web.UI.WebControls.RadioButton rdIsSuc0;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
