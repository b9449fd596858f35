public partial class Admin_JiZhang_ConJiZhangStatistics
{
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.DropDownList ddl_year;
    protected global::System.Web.UI.WebControls.HiddenField hf_year;
    protected global::System.Web.UI.WebControls.HiddenField hf_month;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_heJiZhiChuShouRu;
    protected global::System.Web.UI.WebControls.Label lbl_hj;
    protected global::System.Web.UI.WebControls.Label lbl_sr;
    protected global::System.Web.UI.WebControls.Label lbl_zc;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_btnTrue;
    protected global::System.Web.UI.WebControls.Label lbl_msg;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
