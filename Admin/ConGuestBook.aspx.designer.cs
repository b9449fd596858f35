public partial class Admin_ConGuestBook
{
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Button bt_guest;
    protected global::System.Web.UI.WebControls.Button bt_guestReply;
    protected global::System.Web.UI.WebControls.HiddenField hf_guestId;
    protected global::System.Web.UI.WebControls.TextBox txt_names;
    protected global::System.Web.UI.WebControls.TextBox txt_title;
    protected global::System.Web.UI.WebControls.TextBox txt_content;
    protected global::System.Web.UI.WebControls.TextBox txt_email;
    protected global::System.Web.UI.WebControls.TextBox txt_url;
    protected global::System.Web.UI.WebControls.CheckBox cb_qqh;
    protected global::System.Web.UI.WebControls.RadioButtonList rb_CallAll;
    protected global::System.Web.UI.WebControls.TextBox txt_CallAll;
}
