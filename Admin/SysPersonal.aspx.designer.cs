public partial class Admin_SysPersonal
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_deptList;
    protected global::System.Web.UI.WebControls.TextBox txt_PerName;
    protected global::System.Web.UI.WebControls.TextBox txt_PerNo;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Sex;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_BirthDay;
    protected global::System.Web.UI.WebControls.TextBox txt_Nation;
    protected global::System.Web.UI.WebControls.TextBox txt_Native;
    protected global::System.Web.UI.WebControls.TextBox txt_Remark;
    protected global::System.Web.UI.WebControls.Label lbl_showAlert;
    protected global::System.Web.UI.WebControls.HiddenField hf_PerId;
    protected global::System.Web.UI.WebControls.Button btn_Add;
    protected global::System.Web.UI.WebControls.Button ib_Edit;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
