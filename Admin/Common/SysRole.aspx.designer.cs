public partial class Admin_Common_SysRole
{
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.TextBox txt_RoleName;
    protected global::System.Web.UI.WebControls.TextBox txt_RoleDtl;
}
