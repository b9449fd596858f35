public partial class Admin_Links_ConLinkList
{
    protected global::System.Web.UI.WebControls.TextBox txt_LinkName;
    protected global::System.Web.UI.WebControls.DropDownList ddl_category;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
