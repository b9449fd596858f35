/*
 * Lists every role in a repeater on each request, and adds or updates a role from the name and
 * detail text boxes. Each save stamps the current user id and the current time as creator and
 * creation time.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Maticsoft.DAL;
using Maticsoft.Model;
public partial class Admin_Common_SysRole : AdminPage
{
    Maticsoft.Model.SysRole mRole = new Maticsoft.Model.SysRole();
    Maticsoft.DAL.SysRole dRole = new Maticsoft.DAL.SysRole();
    Maticsoft.Model.SysRoleOper mRoleOper = new Maticsoft.Model.SysRoleOper();
    Maticsoft.DAL.SysRoleOper dRoleOper = new Maticsoft.DAL.SysRoleOper();

    /// <summary>
    /// Runs on postbacks too, so the repeater is bound before any button handler runs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        BindRepeater();
    }
    public void BindRepeater()
    {
        Repeater1.DataSource = dRole.GetList("").Tables[0];
        Repeater1.DataBind();
    }
    protected void btn_saveRole_Click(object sender, EventArgs e)
    {
        mRole.RoleName = this.txt_RoleName.Text.Trim();
        mRole.RoleDetail = this.txt_RoleDtl.Text.Trim();
        mRole.Creator = AdminPage.CurrentUserId;
        mRole.CreateTime = DateTime.Now;
        dRole.Add(mRole);
        // Binding again after Add makes the new role appear, because the list bound in Page_Load
        // was read before the insert.
        BindRepeater();
    }
    protected void btn_EditRole_Click(object sender, EventArgs e)
    {
        mRole.RoleName = this.txt_RoleName.Text.Trim();
        mRole.RoleDetail = this.txt_RoleDtl.Text.Trim();
        mRole.Creator = AdminPage.CurrentUserId;
        mRole.CreateTime = DateTime.Now;
        dRole.Update(mRole);
    }
}
