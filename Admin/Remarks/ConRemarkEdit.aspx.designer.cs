public partial class Admin_Remarks_RemarkEdit
{
    protected global::System.Web.UI.WebControls.TextBox txt_RemarkTitle;
    protected global::System.Web.UI.WebControls.TextBox txt_lrry;
    protected global::System.Web.UI.WebControls.DropDownList ddl_RemarkCategory;
    protected global::System.Web.UI.WebControls.DropDownList ddl_deptList;
    protected global::System.Web.UI.WebControls.DropDownList ddl_personList;
    protected global::System.Web.UI.WebControls.TextBox txt_RemarkAddress;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtTimeFs;
    protected global::System.Web.UI.WebControls.RadioButton rdIsSuc1;
    protected global::System.Web.UI.WebControls.RadioButton rdIsSuc0;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtTimeWc;
    protected global::System.Web.UI.WebControls.RadioButton rdIspublic1;
    protected global::System.Web.UI.WebControls.RadioButton rdIspublic0;
    protected global::System.Web.UI.WebControls.TextBox txt_password;
    protected global::System.Web.UI.WebControls.TextBox txt_detail;
    protected global::System.Web.UI.WebControls.CheckBox chkAddContinue;
}
