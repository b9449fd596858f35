public partial class Admin_DataExport
{
    protected global::System.Web.UI.WebControls.Label lbl_JieYu;
    protected global::System.Web.UI.WebControls.Label lbl_ShouRu;
    protected global::System.Web.UI.WebControls.Label lbl_ZhiChu;
    protected global::System.Web.UI.WebControls.Label lbl_public;
    protected global::System.Web.UI.WebControls.Label lbl_private;
    protected global::System.Web.UI.WebControls.Label lbl_all;
}
