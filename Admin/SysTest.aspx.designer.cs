public partial class Admin_SysTest
{
    protected global::System.Web.UI.WebControls.TextBox txt_userId;
    protected global::System.Web.UI.WebControls.TextBox txt_userName;
    protected global::System.Web.UI.WebControls.TextBox txt_loginPwd;
    protected global::System.Web.UI.WebControls.TextBox txt_enPwd;
    protected global::System.Web.UI.WebControls.TextBox txt_admin;
    protected global::System.Web.UI.WebControls.TextBox txt_email;
    protected global::System.Web.UI.WebControls.TextBox txt_home;
    protected global::System.Web.UI.WebControls.TextBox txt_qq;
    protected global::System.Web.UI.WebControls.TextBox txt_dictType;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txt_enContent;
    protected global::System.Web.UI.WebControls.Label lbl_enContent;
    protected global::System.Web.UI.WebControls.TextBox txt_dcContent;
    protected global::System.Web.UI.WebControls.Label lbl_dcContent;
}
