public partial class Admin_JiZhang_ConJiZhangEdit
{
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_type_list;
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.Label CategoryId_Display;
    protected global::System.Web.UI.WebControls.HiddenField CategoryId;
    protected global::System.Web.UI.WebControls.HiddenField RemarkId;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_Date;
    protected global::System.Web.UI.WebControls.TextBox txt_year;
    protected global::System.Web.UI.WebControls.TextBox txt_month;
    protected global::System.Web.UI.WebControls.TextBox txt_money;
    protected global::System.Web.UI.WebControls.RadioButton rb_ShouRu;
    protected global::System.Web.UI.WebControls.RadioButton rb_ZhiChu;
    protected global::System.Web.UI.WebControls.RadioButton rb_xiaofeifs1;
    protected global::System.Web.UI.WebControls.RadioButton rb_xiaofeifs2;
    protected global::System.Web.UI.WebControls.RadioButton rb_zhifufs1;
    protected global::System.Web.UI.WebControls.RadioButton rb_zhifufs2;
    protected global::System.Web.UI.WebControls.TextBox txt_address;
    protected global::System.Web.UI.WebControls.DropDownList ddl_deptList;
    protected global::System.Web.UI.WebControls.DropDownList ddl_personList;
    protected global::System.Web.UI.WebControls.TextBox txt_inputBy;
    protected global::System.Web.UI.WebControls.TextBox txt_content;
    protected global::System.Web.UI.WebControls.CheckBox chkAddContinue;
}
