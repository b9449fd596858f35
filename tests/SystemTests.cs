/*
 * Drives the system administration pages through a scripted Browser against the shared
 * SiteFixture. Each test opens a page as admin with site.Admin, posts form values, buttons or
 * postback targets, and then checks the rendered HTML, the alerts and the database rows read back
 * through site.Sql. That query output joins columns with "|" and rows with a newline. Test data
 * carries an "s6" prefix so queries can find and count it. Fixture rows are inserted with "where
 * not exists", so repeated theory rows against the one shared database do not duplicate them.
 * Refusal tests assert the exact alert and then query that seeded rows are unchanged.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Program.Tests;

/// <summary>The system pages: categories, dictionaries, departments, people, accounts, roles, the test page.</summary>
[Collection("site")]
public class SystemTests
{
    /// <summary>
    /// Shared by every class in the "site" collection, so xUnit runs those tests one after another
    /// against the same site and database.
    /// </summary>
    private readonly SiteFixture site;

    public SystemTests(SiteFixture site)
    {
        this.site = site;
    }

    /// <summary>The postback target of the link button <paramref name="link"/> in the table row holding <paramref name="marker"/>.</summary>
    private static string Row(Browser b, string marker, string link)
    {
        // Splits the page into table rows with a non-greedy single-line match and keeps the rows
        // containing the marker. From those it takes the __doPostBack target ending in "$" plus
        // the link, between HTML-encoded apostrophes. For example,
        // "__doPostBack(&#39;gv$ctl02$lb_Edit&#39;" with link "lb_Edit" yields "gv$ctl02$lb_Edit".
        // The link is spliced into the pattern unescaped. First throws when no row matches, so a
        // missing row fails the test here.
        return Regex.Matches(b.Html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline)
            .Select(m => m.Groups[1].Value).Where(r => r.Contains(marker))
            .Select(r => Regex.Match(r, @"__doPostBack\(&#39;([^&]*\$" + link + ")&#39;").Groups[1].Value)
            .First(t => t != "");
    }

    [Fact]
    public void CategoriesShowAllAndAreAddedRenamedAndDeleted()
    {
        var b = site.Admin("/Admin/ConCategory.aspx");
        // Every seeded category must appear twice: as a tree node and as a parent option prefixed
        // with "├".
        foreach (string name in new[] { "收入", "工资", "支出", "餐饮", "密码", "网站帐号", "备忘", "工作", "链接", "常用网站" })
        {
            // Node yields "" when the tree has no node with that text, which is what the delete
            // check further down relies on.
            Assert.NotEqual("", b.Node(name));
            Assert.Contains(b.Options("ddl_treeList"), o => o.Text == "├" + name);
        }
        // Pins the exact markup, including the full-width space that indents a child option under
        // its parent.
        Assert.Contains("<option value=\"4\">　├工资</option>", b.Html);

        // With no node ticked the new category becomes a root with parent 0 and level 0. The next
        // two posts tick that root so they are added beneath it.
        b.Post(new() { ["txt_cname"] = "s6根" }, target: "BtnAdd");
        b.Post(new() { ["txt_cname"] = "s6子一", [b.Node("s6根")] = "on" }, target: "BtnAdd");
        b.Post(new() { ["txt_cname"] = "s6子二", [b.Node("s6根")] = "on" }, target: "BtnAdd");
        Assert.Empty(b.Alerts);
        string root = site.Sql("select c_id from ConCategory where c_name='s6根' and c_parentId=0 and c_level=0");
        // The expected rows fix both children under the root in insertion order, with c_level 1
        // and then 2.
        Assert.Equal($"s6子一|{root}|1\ns6子二|{root}|2", site.Sql("select c_name,c_parentId,c_level from ConCategory where c_parentId=" + root + " order by c_id"));
        Assert.Matches("<option value=\"\\d+\">　├s6子二</option>", b.Html);

        // BtnEdit renames the ticked node, so the new name must appear in the tree and the old one
        // must disappear.
        b.Post(new() { ["txt_cname"] = "s6子三", [b.Node("s6子二")] = "on" }, target: "BtnEdit");
        Assert.NotEqual("", b.Node("s6子三"));
        b.Post(new() { [b.Node("s6子三")] = "on" }, target: "BtnDelete");
        Assert.Empty(b.Alerts);
        Assert.Equal("", b.Node("s6子三"));
        // After deleting the renamed leaf, only the first child is left under the root.
        Assert.Equal("s6子一", site.Sql("select c_name from ConCategory where c_parentId=" + root));
    }

    [Theory]
    [InlineData("BtnAdd", "", null, "分类名称不允许为空！")]
    [InlineData("BtnEdit", "", "餐饮", "分类名称不允许为空！")]
    [InlineData("BtnEdit", "s6名", null, "请选择要编辑的分类！")]
    [InlineData("BtnDelete", "", null, "请选择要删除的分类！")]
    [InlineData("BtnDelete", "", "收入", "你选择的分类有子项，请先删除子项！")]
    public void CategoryMistakesAreRefused(string button, string name, string node, string message)
    {
        var b = site.Admin("/Admin/ConCategory.aspx");
        var values = new Dictionary<string, string> { ["txt_cname"] = name };
        if (node != null)
        {
            // Node returns the form name of that tree node's checkbox, and "on" ticks it as a
            // browser would.
            values[b.Node(node)] = "on";
        }
        b.Post(values, target: button);
        Assert.Equal(new[] { message }, b.Alerts);
        // All ten seeded categories are matched by both id and name. Any add, rename or delete
        // that slipped through would move the count off 10. The 收入 row is refused because it still
        // has a child listed under it.
        Assert.Equal("10", site.Sql("select count(*) from ConCategory where c_id in (1,2,3,4,5,6,41,42,47,48) and c_name in ('收入','支出','密码','工资','餐饮','网站帐号','备忘','工作','链接','常用网站')"));
    }

    [Fact]
    public void DictionaryIsAddedWithRowsModifiedAndViewed()
    {
        var b = site.Admin("/Admin/SysDict.aspx");
        // Posting BtnAdd as the event target moves to the edit page in Add mode, which the next
        // assert checks.
        b.Post(target: "BtnAdd");
        Assert.EndsWith("/Admin/SysDictEdit.aspx?action=Add", b.Url);
        b.Post(button: "btnAddRow");
        b.Post(button: "btnAddRow");
        b.Post(button: "btnDeleteRow");
        // The edit form starts with 7 item rows: 7 + 2 added − 1 deleted = 8 inputs whose name
        // ends in "$DictItem_n".
        Assert.Equal(8, Regex.Matches(b.Html, "name=\"[^\"]*\\$DictItem_\\d+\"").Count);
        // Only rows with both an item and a value are saved: item 3 has no value and row 8 has no
        // item, so two rows result. The null for DictValid_2 leaves that box unticked, which the
        // query below expects as IsValid 0.
        b.Post(new()
        {
            ["DictName"] = "s6颜色", ["DictType"] = "s6Color",
            ["DictItem_1"] = "红", ["DictItemValue_1"] = "red", ["DictDtlOrder_1"] = "5",
            ["DictItem_2"] = "蓝", ["DictItemValue_2"] = "blue", ["DictValid_2"] = null,
            ["DictItem_3"] = "绿", ["DictItemValue_8"] = "black",
        }, button: "Button1");
        Assert.EndsWith("/Admin/SysDict.aspx", b.Url);
        string id = site.Sql("select SysDictId from SysDict where DictType='s6Color' and DictName='s6颜色' and IsValid=1");
        Assert.Contains($"href=\"SysDictDetail.aspx?action=View&amp;guid={id}\"", b.Html);
        // DictDtlOrder=5 is 1 only for the row given order 5. DictDtlOrder>0 shows that the row
        // left blank still got a positive order.
        Assert.Equal("红|red|1|1|1\n蓝|blue|0|0|1", site.Sql($"select DictDtlItem,DictDtlValue1,IsValid,DictDtlOrder=5,DictDtlOrder>0 from SysDictDetail where SysDictId={id} order by SysDictDtlId"));

        b.Post(target: Row(b, "s6Color", "lb_Edit"));
        Assert.EndsWith($"/Admin/SysDictEdit.aspx?action=Modify&guid={id}", b.Url);
        Assert.Equal("蓝", b.Value("DictItem_2"));
        // The non-numeric order "x" does not stop the save. Emptying DictItem_2 removes 蓝, and
        // filling row 3 adds 白, leaving two detail rows.
        b.Post(new() { ["DictName"] = "s6颜色表", ["DictItemValue_1"] = "RED", ["DictDtlOrder_1"] = "x", ["DictItem_2"] = "", ["DictItem_3"] = "白", ["DictItemValue_3"] = "white" }, button: "Button1");
        Assert.EndsWith($"/Admin/SysDictDetail.aspx?guid={id}&action=View", b.Url);
        Assert.Equal("s6颜色表", b.Value("DictName"));
        // After a modify the page shows the detail view read-only instead of returning to the
        // list.
        Assert.Contains("readonly", b.Html);
        Assert.Contains("<td>红</td><td>RED</td>", b.Html);
        Assert.Contains("<td>白</td><td>white</td>", b.Html);
        Assert.DoesNotContain("蓝", b.Html);
        Assert.Equal("2", site.Sql($"select count(*) from SysDictDetail where SysDictId={id}"));
        b.Post(button: "cmdReturn");
        Assert.EndsWith("/Admin/SysDict.aspx", b.Url);
    }

    [Theory]
    [InlineData("网站设置", "s6NewType", "Add", "您输入的字典名称或标示已经存在，请重新输入一个！")]
    [InlineData("s6新名", "WebSetting", "Add", "您输入的字典名称或标示已经存在，请重新输入一个！")]
    [InlineData("网站设置", "s6Other", "Modify", "您输入的字典名称已经存在，请重新输入一个！")]
    [InlineData("s6Other名", "WebSetting", "Modify", "您输入的字典标示已经存在，请重新输入一个！")]
    [InlineData("s6Other改", "WebSetting", "Modify", "您输入的字典标示已经存在，请重新输入一个！")]
    public void UsedDictionaryNameOrTypeIsRefused(string name, string type, string action, string message)
    {
        // Creates the second dictionary only once, so the theory rows can collide with it or with
        // WebSetting without building up copies.
        site.Sql("insert into SysDict(DictType,DictName,DictOrder,IsValid) select 's6Other','s6Other名',1,1 where not exists (select 1 from SysDict where DictType='s6Other')");
        string id = site.Sql("select SysDictId from SysDict where DictType='s6Other'");
        // In Add mode both name and type are checked against every dictionary under one combined
        // message. In Modify mode of s6Other they are checked separately, so keeping its own name
        // while taking WebSetting still fails on the type.
        var b = site.Admin($"/Admin/SysDictEdit.aspx?action={action}&guid={id}");
        b.Post(new() { ["DictName"] = name, ["DictType"] = type }, button: "Button1");
        Assert.Equal(new[] { message }, b.Alerts);
        // No refused post may create a row or change s6Other's own type and name.
        Assert.Equal("0", site.Sql($"select count(*) from SysDict where DictType='s6NewType' or DictName='s6新名' or (SysDictId={id} and (DictType<>'s6Other' or DictName<>'s6Other名'))"));
    }

    [Fact]
    public void DepartmentIsAddedUnderParentEditedAndDeleted()
    {
        var b = site.Admin("/Admin/SysPersonDept.aspx");
        // Department 1 is chosen as parent, and the list shows it as 总部 in the parent column.
        b.Post(new() { ["ddl_deptList"] = "1", ["txt_DeptName"] = "s6研发", ["txt_DeptCode"] = "s6D1" }, button: "ib_reg");
        Assert.Contains("<td>s6研发</td><td>s6D1</td><td>总部</td>", b.Html);

        b.Post(target: Row(b, "s6D1", "lb_Edit"));
        Assert.Equal("s6研发", b.Value("txt_DeptName"));
        b.Post(new() { ["txt_DeptName"] = "s6研发中心" }, button: "ib_Edit");
        Assert.Contains("<td>s6研发中心</td><td>s6D1</td><td>总部</td>", b.Html);
        // Editing the name must keep the parent and the valid flag.
        Assert.Equal("1|1", site.Sql("select SuperDeptId,IsValid from SysPersonnelDept where DeptCode='s6D1'"));

        b.Post(target: Row(b, "s6D1", "lb_Del"));
        Assert.DoesNotContain("<td>s6D1</td>", b.Html);
        // The count is 0, so delete removes the row itself rather than only clearing IsValid.
        Assert.Equal("0", site.Sql("select count(*) from SysPersonnelDept where DeptCode like 's6D%'"));
    }

    [Fact]
    public void PersonIsAddedEditedWithBirthdayAndDeleted()
    {
        var b = site.Admin("/Admin/SysPersonal.aspx");
        // The list row shows number, name, sex and birthday in that order, with the date formatted
        // yyyy-MM-dd.
        b.Post(new() { ["ddl_deptList"] = "1", ["txt_PerName"] = "s6张三", ["txt_PerNo"] = "s6P1", ["rbl_Sex"] = "女", ["txt_Nation"] = "汉", ["txt_BirthDay"] = "1990-05-06" }, button: "btn_Add");
        Assert.Contains("<td>s6P1</td><td>s6张三</td><td>女</td><td>1990-05-06</td>", b.Html);

        b.Post(target: Row(b, "s6P1", "lb_Edit"));
        Assert.Equal("s6张三", b.Value("txt_PerName"));
        // An empty birthday box stores nothing, so PerBirthday comes back empty after the "|".
        b.Post(new() { ["txt_PerName"] = "s6张三丰", ["txt_BirthDay"] = "" }, button: "ib_Edit");
        Assert.Equal("s6张三丰|", site.Sql("select PerName,PerBirthday from SysPersonnel where PerNo='s6P1'"));
        b.Post(target: Row(b, "s6P1", "lb_Edit"));
        // Changes the person number, so the row is found again by the new code s6P2.
        b.Post(new() { ["txt_PerNo"] = "s6P2", ["txt_BirthDay"] = "1991-07-08" }, button: "ib_Edit");
        Assert.Contains("<td>s6P2</td><td>s6张三丰</td><td>女</td><td>1991-07-08</td><td>总部</td><td>汉</td>", b.Html);

        b.Post(target: Row(b, "s6P2", "lb_Del"));
        Assert.DoesNotContain("<td>s6P2</td>", b.Html);
        Assert.Equal("0", site.Sql("select count(*) from SysPersonnel where PerNo like 's6P%'"));
    }

    [Theory]
    [InlineData("/Admin/SysPersonDept.aspx", "txt_DeptCode", "D001", "ib_reg", null)]
    [InlineData("/Admin/SysPersonDept.aspx", "txt_DeptCode", "D001", "ib_Edit", "D009")]
    [InlineData("/Admin/SysPersonal.aspx", "txt_PerNo", "P001", "btn_Add", null)]
    [InlineData("/Admin/SysPersonal.aspx", "txt_PerNo", "P001", "ib_Edit", "P009")]
    public void UsedCodeIsRefused(string path, string field, string code, string button, string editRow)
    {
        // Seeds D009 and P009 once; they are the rows the edit cases open and try to renumber to
        // the taken codes D001 and P001.
        site.Sql("insert into SysPersonnelDept(DeptCode,DeptName,SuperDeptId,IsValid) select 'D009','s6其他',0,1 where not exists (select 1 from SysPersonnelDept where DeptCode='D009');" +
            "insert into SysPersonnel(DeptId,PerNo,PerName,PerSex) select 1,'P009','s6其人','男' where not exists (select 1 from SysPersonnel where PerNo='P009');");
        var b = site.Admin(path);
        if (editRow != null)
        {
            // Wrapping the code in cells matches that exact cell and not a longer code containing
            // it.
            b.Post(target: Row(b, "<td>" + editRow + "</td>", "lb_Edit"));
        }
        b.Post(new() { [field] = code }, button: button);
        Assert.Equal(new[] { "你输入的唯一标识已经存在，请重新输入！" }, b.Alerts);
        // Exactly one D001 department and one P001 person must remain after the refusal.
        Assert.Equal("1|1", site.Sql("select count(*),(select count(*) from SysPersonnel where PerNo='P001') from SysPersonnelDept where DeptCode='D001'"));
    }

    [Fact]
    public void AccountIsRegisteredLogsInIsEditedAndDeleted()
    {
        var b = site.Admin("/Admin/SysRegion.aspx");
        Assert.Contains("<td>admin</td><td>管理员</td><td>总部</td>", b.Html);
        // Registering before a person is chosen is refused.
        b.Post(new() { ["txt_LoginName"] = "s6acc" }, button: "ib_reg");
        Assert.Equal(new[] { "请先选择人员！" }, b.Alerts);
        // Posting the department list as the event target fills ddl_personList, where Options
        // yields (value, text) pairs.
        b.Post(new() { ["ddl_deptList"] = "1" }, target: "ddl_deptList");
        Assert.Contains(("1", "管理员"), b.Options("ddl_personList"));
        // The field names, including txt_EcidePwd_, are the page's own form names.
        b.Post(new()
        {
            ["ddl_personList"] = "1", ["txt_LoginName"] = "s6acc", ["txt_LoginPwd"] = "pass1234", ["txt_LoginPwd_"] = "pass1234",
            ["txt_EcodePwd"] = "abcdefgh", ["txt_EcidePwd_"] = "abcdefgh", ["txtuser_email"] = "s6@x.com",
        }, button: "ib_reg");
        Assert.Contains("<td>s6acc</td><td>管理员</td><td>总部</td><td>s6@x.com</td>", b.Html);
        // A separate Browser keeps the login of the new account apart from the admin session in b.
        var user = new Browser(site.BaseUrl);
        user.Login("s6acc", "pass1234", "abcdefgh");
        Assert.EndsWith("/Admin/Default.aspx", user.Url);

        // Reusing a login name is refused, and the count stays at 1.
        b.Post(new() { ["ddl_personList"] = "1", ["txt_LoginName"] = "s6acc", ["txt_LoginPwd"] = "x", ["txt_EcodePwd"] = "12345678" }, button: "ib_reg");
        Assert.Equal(new[] { "你输入的用户名已经存在，请重新输入！" }, b.Alerts);
        Assert.Equal("1", site.Sql("select count(*) from SysAccount where AccountName='s6acc'"));
        // With the 3-character encode password "abc", the account either is not stored with the
        // plain login password or cannot log in. Its login is answered with the encode-password
        // error.
        b.Post(new() { ["ddl_personList"] = "1", ["txt_LoginName"] = "s6short", ["txt_LoginPwd"] = "pass1234", ["txt_EcodePwd"] = "abc" }, button: "ib_reg");
        Assert.Equal("0", site.Sql("select count(*) from SysAccount where AccountName='s6short' and AccountEnPwd='pass1234'"));
        user = new Browser(site.BaseUrl);
        user.Login("s6short", "pass1234", "abc");
        Assert.Equal(new[] { "登陆失败，加密密码错误！" }, user.Alerts);

        b.Post(target: Row(b, "s6acc", "lb_Edit"));
        Assert.Equal("1", b.Value("ddl_personList"));
        // Giving a new login password without an encode password leaves the old credentials valid,
        // as the login below shows.
        b.Post(new() { ["txt_call"] = "123", ["txt_LoginPwd"] = "only1234" }, button: "ib_Edit");
        Assert.EndsWith("/Admin/SysRegion.aspx", b.Url);
        Assert.Contains("<td>s6acc</td><td>管理员</td><td>总部</td><td>s6@x.com</td><td>123</td>", b.Html);
        user = new Browser(site.BaseUrl);
        user.Login("s6acc", "pass1234", "abcdefgh");
        Assert.EndsWith("/Admin/Default.aspx", user.Url);

        b.Post(target: Row(b, "s6acc", "lb_Edit"));
        // With both passwords given, the new pair replaces the old one for login.
        b.Post(new() { ["txt_LoginPwd"] = "new12345", ["txt_EcodePwd"] = "87654321" }, button: "ib_Edit");
        user = new Browser(site.BaseUrl);
        user.Login("s6acc", "new12345", "87654321");
        Assert.EndsWith("/Admin/Default.aspx", user.Url);

        b.Post(target: Row(b, "s6acc", "lb_Edit"));
        // Renaming onto the existing admin name is refused with the same duplicate-name alert as
        // registering.
        b.Post(new() { ["txt_LoginName"] = "admin" }, button: "ib_Edit");
        Assert.Equal(new[] { "你输入的用户名已经存在，请重新输入！" }, b.Alerts);
        b.Post(new() { ["txt_LoginName"] = "s6acc2" }, button: "ib_Edit");
        Assert.Contains("<td>s6acc2</td>", b.Html);

        b.Post(target: Row(b, "s6acc2", "lb_Del"));
        Assert.DoesNotContain("<td>s6acc2</td>", b.Html);
        Assert.Equal("0", site.Sql("select count(*) from SysAccount where AccountName like 's6acc%'"));
    }

    [Fact]
    public void RolesAndAssignmentsAreAddedChangedAndDeleted()
    {
        // The account is added with role 3, the role that the edit step below cannot move the
        // assignment to.
        site.AddAccount("s6roles", 3);
        string account = site.Sql("select SysAccountId from SysAccount where AccountName='s6roles'");
        var b = site.Admin("/Admin/SysRole.aspx");
        b.Post(new() { ["txt_RoleName"] = "s6审计", ["txt_RoleDtl"] = "只读" }, button: "btn_saveRole");
        string role = site.Sql("select RoleId from SysRole where RoleName='s6审计'");
        // The marker holds the id, name and detail cells, so only the new role's row matches.
        b.Post(target: Row(b, $"<td>{role}</td><td>s6审计</td><td>只读</td>", "lb_Edit"));
        b.Post(new() { ["txt_RoleName"] = "s6审计员" }, button: "btn_EditRole");
        Assert.Contains($"<td>{role}</td><td>s6审计员</td><td>只读</td>", b.Html);

        // Reloads the page before the assignment steps start from it.
        b.Get("/Admin/SysRole.aspx");
        b.Post(new() { ["ddl_AccountList"] = account, ["ddl_RoleList"] = "2" }, button: "btn_save_accountRole");
        string oper = site.Sql($"select SysOperId from SysRoleOper where AccountId={account} and RoleId=2");
        Assert.Contains($"<td>{oper}</td><td>s6roles</td><td>管理员</td>", b.Html);
        // Assigning the same role twice is refused.
        b.Post(new() { ["ddl_AccountList"] = account, ["ddl_RoleList"] = "2" }, button: "btn_save_accountRole");
        Assert.Equal(new[] { "你选择的用户已经存在此角色！" }, b.Alerts);

        b.Post(target: Row(b, $"<td>{oper}</td><td>s6roles", "lb_Edit"));
        Assert.Equal(account, b.Value("ddl_AccountList"));
        Assert.Equal("2", b.Value("ddl_RoleList"));
        // The alert shows the account already holds role 3, so moving the assignment there is
        // refused.
        b.Post(new() { ["ddl_RoleList"] = "3" }, button: "btn_edit_accountRole");
        Assert.Equal(new[] { "你选择的用户已经存在此角色！" }, b.Alerts);
        b.Post(new() { ["ddl_RoleList"] = role }, button: "btn_edit_accountRole");
        Assert.Contains($"<td>{oper}</td><td>s6roles</td><td>s6审计员</td>", b.Html);

        b.Post(target: Row(b, $"<td>{oper}</td><td>s6roles", "lb_Del"));
        Assert.Equal(new[] { "删除成功！" }, b.Alerts);
        b.Post(target: Row(b, $"<td>{role}</td><td>s6审计员", "lb_Del"));
        Assert.Equal(new[] { "删除成功！" }, b.Alerts);
        // Both the assignment and the role are gone.
        Assert.Equal("0|0", site.Sql($"select count(*),(select count(*) from SysRole where RoleId={role}) from SysRoleOper where SysOperId={oper}"));
    }

    [Theory]
    [InlineData("<td>1</td><td>超级管理员", "lb_Edit", "btn_EditRole", "未取到用户唯一Id，请重新加载本页面，或者你现在修改的角色，不允许编辑！")]
    [InlineData("<td>3</td><td>普通用户", "lb_Del", null, "不允许删除系统定义的权限！")]
    [InlineData("<td>1</td><td>admin", "lb_Edit", "btn_edit_accountRole", "不允许修改系统定义的权限！")]
    [InlineData("<td>1</td><td>admin", "lb_Del", null, "不允许删除系统定义的权限！")]
    public void SystemRolesAndFirstAssignmentAreProtected(string row, string link, string button, string message)
    {
        var b = site.Admin("/Admin/SysRole.aspx");
        b.Post(target: Row(b, row, link));
        if (button != null)
        {
            // Both role and assignment fields are sent, so the same data serves whichever save
            // button the case uses.
            b.Post(new() { ["txt_RoleName"] = "s6X", ["ddl_RoleList"] = "2" }, button: button);
        }
        Assert.Equal(new[] { message }, b.Alerts);
        // Roles 1 and 3 keep their names, and operation 1 still binds role 1 to account 1.
        Assert.Equal("超级管理员|普通用户|1|1", site.Sql("select (select RoleName from SysRole where RoleId=1),(select RoleName from SysRole where RoleId=3),RoleId,AccountId from SysRoleOper where SysOperId=1"));
    }

    [Fact]
    public void CommonRolePageListsAndAddsRoles()
    {
        var b = site.Admin("/Admin/Common/SysRole.aspx");
        Assert.Contains("<td>1</td><td>超级管理员</td>", b.Html);
        b.Post(new() { ["txt_RoleName"] = "s6访客", ["txt_RoleDtl"] = "c" }, button: "btn_saveRole");
        string role = site.Sql("select RoleId from SysRole where RoleName='s6访客'");
        // Reloads the page so the list shows the newly added role.
        b.Get("/Admin/Common/SysRole.aspx");
        Assert.Contains($"<td>{role}</td><td>s6访客</td><td>c</td>", b.Html);
    }

    [Fact]
    public void TestPageShowsUserAndSettingsQueriesAndEncrypts()
    {
        var b = site.Admin("/Admin/SysTest.aspx");
        // The first box holds the current user's id, the next his name, then the stored login
        // password value and the encode password.
        Assert.Equal("1|admin|0192023A7BBD73250516F069DF18B500|12345678",
            string.Join("|", b.Value("txt_userId"), b.Value("txt_userName"), b.Value("txt_loginPwd"), b.Value("txt_enPwd")));
        Assert.Equal("admin|admin@example.com|localhost|10000",
            string.Join("|", b.Value("txt_admin"), b.Value("txt_email"), b.Value("txt_home"), b.Value("txt_qq")));

        b.Post(new() { ["txt_dictType"] = "WebSetting" }, button: "btn_dictQuery");
        Assert.Contains("<td>WebSetting</td><td>QQ</td><td>10000</td>", b.Html);
        b.Post(new() { ["txt_dictType"] = "" }, button: "btn_dictQuery");
        // With an empty type every detail row is listed: one "<tr><td>" per SysDictDetail row.
        Assert.Equal(int.Parse(site.Sql("select count(*) from SysDictDetail")), Regex.Matches(b.Html, "<tr>\\s*<td>").Count);
        b.Post(new() { ["txt_dictType"] = "s6NoSuchType" }, button: "btn_dictQuery");
        Assert.Contains("没有找到数据", b.Html);

        // admin's stored encode-password ciphertext is admin123 under the encode password 12345678.
        b.Post(new() { ["txt_enContent"] = "admin123" }, button: "btn_en");
        // Encryption is deterministic here: the same text gives this exact ciphertext, and
        // decrypting it must return the text.
        Assert.Equal("22qaRjsYb4BCf5icL+zUaQ==", b.Label("lbl_enContent"));
        b.Post(new() { ["txt_dcContent"] = "22qaRjsYb4BCf5icL+zUaQ==" }, button: "btn_dc");
        Assert.Equal("admin123", b.Label("lbl_dcContent"));
    }

    [Theory]
    [InlineData("/Admin/SysDict.aspx")]
    [InlineData("/Admin/SysDictEdit.aspx?action=Add")]
    [InlineData("/Admin/SysDictDetail.aspx?action=View&guid=1")]
    [InlineData("/Admin/SysPersonDept.aspx")]
    [InlineData("/Admin/SysPersonal.aspx")]
    [InlineData("/Admin/SysRegion.aspx")]
    [InlineData("/Admin/SysRole.aspx")]
    [InlineData("/Admin/SysTest.aspx")]
    public void NonAdminIsSentBack(string path)
    {
        // An ordinary account with role 3 gets a script that alerts and sends the browser back to
        // Default.aspx on every listed page.
        site.AddAccount("s6user", 3);
        var b = new Browser(site.BaseUrl);
        b.Login("s6user");
        b.Get(path);
        Assert.Contains("alert('非管理员用户不允许登陆此页面');window.location.href='Default.aspx';", b.Html);
    }

    [Theory]
    [InlineData("/Admin/SysRegion.aspx", "txt_LoginName", "ib_reg", "select count(*) from SysAccount where AccountName='s6hack'")]
    [InlineData("/Admin/SysRole.aspx", "txt_RoleName", "btn_saveRole", "select count(*) from SysRole where RoleName='s6hack'")]
    public void NonAdminPostBackChangesNothing(string path, string field, string button, string count)
    {
        site.AddAccount("s6user", 3);
        var b = new Browser(site.BaseUrl);
        b.Login("s6user");
        b.Get(path);
        // The non-admin's postback must land on Default.aspx and create no row.
        b.Post(new() { [field] = "s6hack" }, button: button);
        Assert.EndsWith("/Admin/Default.aspx", b.Url);
        Assert.Equal("0", site.Sql(count));
    }
}
