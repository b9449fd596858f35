public partial class Admin_PwdMsg_ConPwdEdit
{
    protected global::System.Web.UI.WebControls.TextBox txt_name;
    protected global::System.Web.UI.WebControls.TextBox txt_desc;
    protected global::System.Web.UI.WebControls.TextBox txt_pwd;
    protected global::System.Web.UI.WebControls.TextBox txt_date;
    protected global::System.Web.UI.WebControls.TextBox txt_c_name;
    protected global::System.Web.UI.WebControls.TextBox txt_EcodePwd;
    protected global::System.Web.UI.WebControls.HiddenField hf_pwd;
    protected global::System.Web.UI.WebControls.HiddenField hf_categoryId;
    protected global::System.Web.UI.WebControls.HiddenField hf_isSave;
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.CheckBox chkAddContinue;
}
