public partial class Admin_SysPersonDept
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_deptList;
    protected global::System.Web.UI.WebControls.TextBox txt_DeptName;
    protected global::System.Web.UI.WebControls.TextBox txt_DeptCode;
    protected global::System.Web.UI.WebControls.TextBox txt_DeptDesc;
    protected global::System.Web.UI.WebControls.TextBox txt_Remark;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_IsValid;
    protected global::System.Web.UI.WebControls.HiddenField hf_deptId;
    protected global::System.Web.UI.WebControls.Button ib_reg;
    protected global::System.Web.UI.WebControls.Button ib_Edit;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
