public partial class admin_admin
{
    protected global::System.Web.UI.WebControls.Label lbl_userNmae;
}
