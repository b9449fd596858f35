public partial class Admin_SysRole
{
    protected global::System.Web.UI.WebControls.TextBox txt_RoleName;
    protected global::System.Web.UI.WebControls.TextBox txt_RoleDtl;
    protected global::System.Web.UI.WebControls.HiddenField hf_RoleId;
    protected global::System.Web.UI.WebControls.Button btn_saveRole;
    protected global::System.Web.UI.WebControls.Button btn_EditRole;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.DropDownList ddl_AccountList;
    protected global::System.Web.UI.WebControls.DropDownList ddl_RoleList;
    protected global::System.Web.UI.WebControls.HiddenField hf_roleOperId;
    protected global::System.Web.UI.WebControls.Button btn_save_accountRole;
    protected global::System.Web.UI.WebControls.Button btn_edit_accountRole;
    protected global::System.Web.UI.WebControls.Repeater Repeater2;
}
