public partial class Admin_Links_ConListDetail
{
    protected global::System.Web.UI.WebControls.Label lbl_title;
    protected global::System.Web.UI.WebControls.Label lbl_url;
    protected global::System.Web.UI.WebControls.Label lbl_nate;
}
