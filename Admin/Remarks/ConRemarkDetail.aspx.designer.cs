public partial class Admin_Remarks_RemarkDetail
{
    protected global::System.Web.UI.WebControls.Label lbl_title;
    protected global::System.Web.UI.WebControls.Label lbl_detail;
    protected global::System.Web.UI.WebControls.Label lbl_RemarkInputBy;
    protected global::System.Web.UI.WebControls.Label lbl_RemarkCompleteTime;
    protected global::System.Web.UI.WebControls.Label lbl_RemarkComplete;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl span_pwd;
    protected global::System.Web.UI.WebControls.Label lbl_RemarkTime;
    protected global::System.Web.UI.WebControls.Label lbl_xgry;
    protected global::System.Web.UI.WebControls.Panel Panel1;
    protected global::System.Web.UI.WebControls.Panel Panel2;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.TextBox txt_pwd;
}
