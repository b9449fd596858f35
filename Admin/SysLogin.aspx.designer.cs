public partial class Admin_SysLogin
{
    protected global::System.Web.UI.WebControls.TextBox txt_accountName;
    protected global::System.Web.UI.WebControls.TextBox txt_LoginPwd;
    protected global::System.Web.UI.WebControls.TextBox txt_encodePwd;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Valid;
    protected global::System.Web.UI.WebControls.TextBox txt_names;
    protected global::System.Web.UI.WebControls.TextBox txt_title;
    protected global::System.Web.UI.WebControls.TextBox txt_content;
    protected global::System.Web.UI.WebControls.TextBox txt_email;
    protected global::System.Web.UI.WebControls.TextBox txt_url;
    protected global::System.Web.UI.WebControls.CheckBox cb_qqh;
    protected global::System.Web.UI.WebControls.RadioButtonList rb_CallAll;
    protected global::System.Web.UI.WebControls.TextBox txt_CallAll;
}
