public partial class Admin_Links_ConListEdit
{
    protected global::System.Web.UI.WebControls.TextBox txt_LinkName;
    protected global::System.Web.UI.WebControls.TextBox txtUrl;
    protected global::System.Web.UI.WebControls.TextBox txtImage;
    protected global::System.Web.UI.WebControls.RadioButtonList rb_list_target;
    protected global::System.Web.UI.WebControls.Label CategoryId_Display;
    protected global::System.Web.UI.WebControls.HiddenField CategoryId;
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.RadioButtonList rdIspublic;
    protected global::System.Web.UI.WebControls.TextBox txt_password;
    protected global::System.Web.UI.WebControls.TextBox txt_desc;
    protected global::System.Web.UI.WebControls.TextBox txtNotes;
    protected global::System.Web.UI.WebControls.TextBox txt_lrry;
    protected global::System.Web.UI.WebControls.TextBox txtLrTime;
    protected global::System.Web.UI.WebControls.CheckBox chkAddContinue;
}
