public partial class Admin_SysDictEdit
{
    protected global::System.Web.UI.WebControls.TextBox DictName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator V_DictName;
    protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;
    protected global::System.Web.UI.WebControls.TextBox DictType;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator V_DictType;
    protected global::System.Web.UI.WebControls.CustomValidator CustomValidator2;
    protected global::System.Web.UI.WebControls.TextBox DictOrder;
    protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;
    protected global::System.Web.UI.WebControls.CheckBox IsValid;
    protected global::System.Web.UI.WebControls.TextBox DictDesc;
    protected global::System.Web.UI.WebControls.CustomValidator CustomValidator3;
    protected global::System.Web.UI.WebControls.TableHeaderCell TableHeaderCell1;
    protected global::System.Web.UI.WebControls.TableHeaderCell TableHeaderCell2;
    protected global::System.Web.UI.WebControls.TableHeaderCell TableHeaderCell3;
    protected global::System.Web.UI.WebControls.TableHeaderCell TableHeaderCell4;
    protected global::System.Web.UI.WebControls.TableHeaderCell TableHeaderCell6;
    protected global::System.Web.UI.WebControls.TableHeaderCell TableHeaderCell7;
    protected global::System.Web.UI.WebControls.TableHeaderRow TableHeaderRow1;
    protected global::System.Web.UI.WebControls.Table DictTable;
    protected global::System.Web.UI.WebControls.Button btnAddRow;
    protected global::System.Web.UI.WebControls.Button btnDeleteRow;
    protected global::System.Web.UI.WebControls.CheckBox chkAddContinue;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button cmdReturn;
}
