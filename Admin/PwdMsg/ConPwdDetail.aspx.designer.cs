public partial class Admin_PwdMsg_ConPwdDetail
{
    protected global::System.Web.UI.WebControls.Label lbl_title;
    protected global::System.Web.UI.WebControls.Label lbl_detail;
    protected global::System.Web.UI.WebControls.Label lbl_pwd;
    protected global::System.Web.UI.WebControls.Label lbl_inputBy;
    protected global::System.Web.UI.WebControls.Label lbl_date;
    protected global::System.Web.UI.WebControls.Label lbl_category;
    protected global::System.Web.UI.WebControls.TextBox lbl_showPwd;
}
