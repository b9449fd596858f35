public partial class Admin_Links_ConLinksLists
{
    protected global::System.Web.UI.WebControls.Menu menu_main;
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected global::System.Web.UI.WebControls.Repeater Repeater2;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager2;
    protected global::System.Web.UI.WebControls.Repeater Repeater3;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager3;
}
