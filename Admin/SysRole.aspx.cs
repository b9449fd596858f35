/*
 * Lets an administrator keep roles and account-role links, and sends anyone else away on every
 * request. The first load fills the role and account dropdowns and binds Repeater1 with roles and
 * Repeater2 with account-role rows. Each add, edit or delete rebinds the repeater it changed.
 * Editing takes two postbacks: lb_Edit_Command copies a record into the form and stores its id in
 * a hidden field, and the edit button handler later reads that id back. Roles with ids 1 to 3 and
 * the account-role row with id 1 are refused for change or deletion.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Maticsoft.Model;
using Maticsoft.DAL;
public partial class Admin_SysRole : AdminPage
{
    /// <summary>
    /// ASP.NET builds a new page object for each request, so these models start empty every time.
    /// Ids carry over between postbacks only through the hidden fields.
    /// </summary>
    Maticsoft.Model.SysRole mRole = new Maticsoft.Model.SysRole();
    Maticsoft.DAL.SysRole dRole = new Maticsoft.DAL.SysRole();
    Maticsoft.Model.SysRoleOper mRoleOper = new Maticsoft.Model.SysRoleOper();
    Maticsoft.DAL.SysRoleOper dRoleOper = new Maticsoft.DAL.SysRoleOper();
    Maticsoft.DAL.SysAccount dAccount = new Maticsoft.DAL.SysAccount();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A non-admin gets an alert and is sent to Default.aspx, and the return stops the
            // lists from being bound for them.
            if (!AdminPage.IsAdminLogin())
            {
                StrHelper.AlertRedirect(this.Page, "非管理员用户不允许登陆此页面", "Default.aspx");
                return;
            }

            StrHelper.Bind_ddl_dept(dRole.GetList(""), ref ddl_RoleList);
            // The "1=1" condition matches every account row.
            StrHelper.Bind_ddl_dept(dAccount.GetList("1=1"), ref ddl_AccountList);

            BindRepeater();
            BindRepeater2();
        }
        else if (!AdminPage.IsAdminLogin())
        {
            // Postbacks repeat the admin check. Response.Redirect ends the response, so no button
            // or command handler runs for a non-admin.
            Response.Redirect("Default.aspx");
        }
    }


    /// <summary>
    /// Called again after each role insert, update or delete so the list matches the table.
    /// </summary>
    public void BindRepeater()
    {
        Repeater1.DataSource = dRole.GetList("").Tables[0];
        Repeater1.DataBind();
    }
    public void BindRepeater2()
    {
        Repeater2.DataSource = dRoleOper.GetList("").Tables[0];
        Repeater2.DataBind();
    }

    protected void btn_saveRole_Click(object sender, EventArgs e)
    {
        // Creator is the signed-in admin and CreateTime the server clock. The text boxes are
        // cleared afterwards so the form is ready for another role.
        mRole.RoleName = txt_RoleName.Text.Trim();
        mRole.RoleDetail = txt_RoleDtl.Text.Trim();
        mRole.Creator = AdminPage.CurrentUserId;
        mRole.CreateTime = DateTime.Now;

        dRole.Add(mRole);
        BindRepeater();

        this.txt_RoleDtl.Text = "";
        this.txt_RoleName.Text = "";
    }
    protected void btn_EditRole_Click(object sender, EventArgs e)
    {
        // Only a loaded role with an id above 3 may be edited; e.g. hf_RoleId "5" updates role 5,
        // while "" or "2" shows the alert.
        if (hf_RoleId.Value.Trim() != "" && int.Parse(hf_RoleId.Value.Trim()) > 3)
        {
            mRole.RoleId = int.Parse(hf_RoleId.Value);
            mRole.RoleName = txt_RoleName.Text.Trim();
            mRole.RoleDetail = txt_RoleDtl.Text.Trim();
            // Creator and CreateTime are set to the editing admin and the current time before
            // Update is called.
            mRole.Creator = AdminPage.CurrentUserId;
            mRole.CreateTime = DateTime.Now;

            dRole.Update(mRole);
            BindRepeater();


            this.txt_RoleDtl.Text = "";
            this.txt_RoleName.Text = "";
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "未取到用户唯一Id，请重新加载本页面，或者你现在修改的角色，不允许编辑！");
        }
    }
    /// <summary>
    /// Serves both repeaters. "Role" loads a role into the text boxes and "Account" loads an
    /// account-role row into the dropdowns. Each case disables save and enables edit, so the next
    /// click updates the record whose id was just put in hf_RoleId or hf_roleOperId.
    /// </summary>
    protected void lb_Edit_Command(object sender, CommandEventArgs e)
    {
        if (e.CommandName.Equals("Role"))
        {
            hf_RoleId.Value = e.CommandArgument.ToString();
            if (Convert.ToInt32(e.CommandArgument) > 0)
            {
                btn_saveRole.Enabled = false;
                btn_EditRole.Enabled = true;
                mRole = dRole.GetModel(Convert.ToInt32(e.CommandArgument));
                this.txt_RoleName.Text = mRole.RoleName;
                this.txt_RoleDtl.Text = mRole.RoleDetail;
            }
            else
            {
                StrHelper.AlertMsg(this.Page, "未取到用户唯一Id，请重新加载本页面！");
            }
        }
        if (e.CommandName.Equals("Account"))
        {
            btn_save_accountRole.Enabled = false;
            btn_edit_accountRole.Enabled = true;
            hf_roleOperId.Value = e.CommandArgument.ToString();
            mRoleOper = dRoleOper.GetModel(int.Parse(e.CommandArgument.ToString()));
            // Both lists are rebound before this record's account and role are marked selected, so
            // the selection shown belongs to this record and not to an earlier pick.
            StrHelper.Bind_ddl_dept(dRole.GetList(""), ref ddl_RoleList);
            StrHelper.Bind_ddl_dept(dAccount.GetList("1=1"), ref ddl_AccountList);
            ddl_AccountList.Items.FindByValue(mRoleOper.AccountId.ToString()).Selected = true;
            ddl_RoleList.Items.FindByValue(mRoleOper.RoleId.ToString()).Selected = true;
        }

    }
    /// <summary>
    /// Uses the same guards as editing: role ids up to 3 and account-role id 1 or below are refused
    /// as system-defined. For example, role 4 can be deleted and role 3 cannot.
    /// </summary>
    protected void lb_Del_Command(object sender, CommandEventArgs e)
    {
        if (e.CommandName.Equals("Role"))
        {
            if (int.Parse(e.CommandArgument.ToString()) > 3)
            {
                if (dRole.Delete(int.Parse(e.CommandArgument.ToString())) == true)
                {
                    BindRepeater();
                    StrHelper.AlertMsg(this.Page, "删除成功！");
                }
                else
                {
                    StrHelper.AlertMsg(this.Page, "删除失败！");
                }
            }
            else
            {
                StrHelper.AlertMsg(this.Page, "不允许删除系统定义的权限！");
            }

        }

        if (e.CommandName.Equals("Account"))
        {
            if (int.Parse(e.CommandArgument.ToString()) > 1)
            {
                if (dRoleOper.Delete(int.Parse(e.CommandArgument.ToString())) == true)
                {
                    BindRepeater2();
                    StrHelper.AlertMsg(this.Page, "删除成功！");
                }
                else
                {
                    StrHelper.AlertMsg(this.Page, "删除失败！");
                }
            }
            else
            {
                StrHelper.AlertMsg(this.Page, "不允许删除系统定义的权限！");
            }
        }
    }

    /// <summary>
    /// Turns an id string from the data into a display name. The string must be numeric for
    /// int.Parse.
    /// </summary>
    public string GetAccountName(string accountID)
    {
        return dAccount.GetAccountNameById(int.Parse(accountID));
    }

    public string GetRoleName(string roleId)
    {
        return dRole.GetRoleNameById(int.Parse(roleId));
    }
    protected void btn_save_accountRole_Click(object sender, EventArgs e)
    {
        int accountId = int.Parse(ddl_AccountList.SelectedValue);
        int roleId = int.Parse(ddl_RoleList.SelectedValue);
        // Exists stops the same account from getting the same role twice. A duplicate pair shows
        // an alert and nothing is written.
        if (!dRoleOper.Exists(accountId, roleId))
        {
            mRoleOper.AccountId = accountId;
            mRoleOper.RoleId = roleId;
            dRoleOper.Add(mRoleOper);
            BindRepeater2();
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "你选择的用户已经存在此角色！");
        }
    }
    protected void btn_edit_accountRole_Click(object sender, EventArgs e)
    {
        int accountId = int.Parse(ddl_AccountList.SelectedValue);
        int roleId = int.Parse(ddl_RoleList.SelectedValue);


        // Row "1" is never edited. Saving a pair unchanged is also rejected, because Exists finds
        // that pair as this very row.
        if (!hf_roleOperId.Value.Trim().Equals("1"))
        {

            if (!dRoleOper.Exists(accountId, roleId))
            {
                mRoleOper.SysOperId = int.Parse(hf_roleOperId.Value);
                mRoleOper.AccountId = accountId;
                mRoleOper.RoleId = roleId;
                dRoleOper.Update(mRoleOper);
                BindRepeater2();
            }
            else
            {
                StrHelper.AlertMsg(this.Page, "你选择的用户已经存在此角色！");
            }
        }
        else
        {
            StrHelper.AlertMsg(this.Page, "不允许修改系统定义的权限！");
        }
    }
}
