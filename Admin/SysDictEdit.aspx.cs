/*
 * Serves an admin form that creates or edits one dictionary record together with a variable-length
 * grid of its detail rows. The query string gives the mode (action) and the record id (guid) on
 * every request. The detail rows are built in code, so Page_Load rebuilds them from a row count
 * kept in ViewState before any postback handler runs. Only after that does it fill them from the
 * database, and only on the first request. Saving writes the dictionary record, then stores each
 * grid row that has an item and a first value under its id; editing deletes the old details before
 * re-adding them.
 */
using System;
using System.Collections;
using System.Web.UI.WebControls;

public partial class Admin_SysDictEdit : AdminPage
{
    private Maticsoft.Model.SysDict dictEntity = new Maticsoft.Model.SysDict();
    private Maticsoft.DAL.SysDict dictDal = new Maticsoft.DAL.SysDict();

    private Maticsoft.Model.SysDictDetail dtlEntity = new Maticsoft.Model.SysDictDetail();
    private Maticsoft.DAL.SysDictDetail dtlDal = new Maticsoft.DAL.SysDictDetail();

    /// <summary>
    /// Page_Load re-reads both from the query string on every request, postbacks included, so the
    /// click handlers see the same mode and id.
    /// </summary>
    private string guid = "";
    private string action = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        action = Request.QueryString["action"] ?? "";
        guid = Request.QueryString["guid"] ?? "";

        if (!Page.IsPostBack)
        {
            if (!IsAdminLogin())
            {
                StrHelper.AlertRedirect(this.Page, "非管理员用户不允许登陆此页面", "Default.aspx");
            }
            else
            {
                if (action.Equals(ACTION_ADD))
                {
                    String isContinue = Request.QueryString["chkAddContinue"] ?? "";
                    // Ticked when the value is "true" in any letter case, which the continue
                    // redirect in btnSave_Click sends.
                    chkAddContinue.Checked = !isContinue.Equals("") && isContinue.ToLower().Equals("true");
                    DictOrder.Text = StrHelper.GetMaxId("DictOrder", "SysDict", 9).ToString();
                    IsValid.Checked = true;
                }
                else if (action.Equals(ACTION_MODIFY))
                {
                    chkAddContinue.Enabled = false;
                    // Besides filling the fields, this stores the loaded name and type in
                    // ViewState for the uniqueness checks in btnSave_Click.
                    SetValue(false);
                }
            }
        }

        // GetCount sets the count only on the first request; later requests reuse the stored value
        // as changed by the add and delete row buttons.
        GetCount();
        if (ViewState["RowCount"] != null)
        {
            // Controls created in code are not kept by the page, so the rows are recreated with
            // the same IDs on every request; this lets their posted text and checkbox state be
            // restored.
            for (int i = 0; i < Convert.ToInt16(ViewState["RowCount"]); i++)
            {
                addTableRow();
            }
        }

        // This must follow the loop because SetDetailValue reads the rows just built. Later
        // requests keep what the user typed instead of reloading.
        if (!Page.IsPostBack)
        {
            if (!action.Equals(ACTION_ADD))
            {
                SetDetailValue();
            }
        }
    }

    protected void SetValue(bool isView)
    {
        dictEntity = dictDal.GetModel(Convert.ToInt32(guid));
        DictName.Text = dictEntity.DictName;
        DictType.Text = dictEntity.DictType;
        DictDesc.Text = dictEntity.DictDesc;
        if (dictEntity.DictOrder != null)
        {
            DictOrder.Text = dictEntity.DictOrder.ToString();
        }
        // Checked only when the stored flag, trimmed, reads "1".
        IsValid.Checked = dictEntity.IsValid.ToString().Trim().Equals("1");

        ViewState["old_dictName"] = dictEntity.DictName;
        ViewState["old_dictType"] = dictEntity.DictType;

        if (isView)
        {
            IsValid.Enabled = false;
            DictName.ReadOnly = true;
            DictType.ReadOnly = true;
            DictDesc.ReadOnly = true;
            DictOrder.ReadOnly = true;
        }
    }

    protected void SetDetailValue()
    {
        // Row i, counted from 1, receives detail i-1. Cells 1 to 5 hold the item, value 1, value
        // 2, order and valid flag, as laid out by addTableRow. GetCount sized the grid to the
        // detail count plus one, so every detail has a row.
        IList dtlList = dtlDal.GetLists(" SysDictId=" + Convert.ToInt32(guid));
        if (dtlList != null && dtlList.Count > 0)
        {
            int maxRow = dtlList.Count;

            for (int i = 1; i <= maxRow; i++)
            {
                TableRow tr = DictTable.Rows[i];

                if ((i - 1) < dtlList.Count)
                {
                    Maticsoft.Model.SysDictDetail dtlEntity = (Maticsoft.Model.SysDictDetail)dtlList[i - 1];

                    TextBox txtItem = (TextBox)tr.Cells[1].Controls[0];
                    txtItem.Text = dtlEntity.DictDtlItem;

                    TextBox txtValue = (TextBox)tr.Cells[2].Controls[0];
                    txtValue.Text = dtlEntity.DictDtlValue1;

                    TextBox txtValue2 = (TextBox)tr.Cells[3].Controls[0];
                    txtValue2.Text = dtlEntity.DictDtlValue2;

                    TextBox txtDtlOrder = (TextBox)tr.Cells[4].Controls[0];
                    txtDtlOrder.Text = dtlEntity.DictDtlOrder.ToString();
                    
                    CheckBox chkDtlValid = (CheckBox)tr.Cells[5].Controls[0];
                    chkDtlValid.Checked = dtlEntity.IsValid.ToString().Equals("1");
                }
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Page_Load checks the login only on the first request, so the save postback checks it
        // again.
        if (!IsAdminLogin())
        {
            StrHelper.AlertRedirect(this.Page, "非管理员用户不允许登陆此页面", "Default.aspx");
            return;
        }

        Maticsoft.Model.SysDict sd = new Maticsoft.Model.SysDict();
        if (action.Equals(ACTION_MODIFY))
        {
            // Modify starts from the stored record, so fields not on the form, such as creator and
            // create time, keep their values on update.
            sd = dictDal.GetModel(Convert.ToInt32(guid));
        }

        sd.IsValid = IsValid.Checked ? 1 : 0;
        sd.DictOrder = int.Parse(this.DictOrder.Text);
        sd.DictDesc = this.DictDesc.Text;

        if (action.Equals(ACTION_ADD))
        {
            // A new record needs both a name and a type that no record uses yet.
            if (!dictDal.IsExistDictName(this.DictName.Text)
                && !dictDal.IsExistDictType(this.DictType.Text)
                )
            {
                sd.DictName = this.DictName.Text;
                sd.DictType = this.DictType.Text;
                sd.Creator = AdminPage.CurrentUserId;
                sd.CreateTime = DateTime.Now;

                dictDal.Add(sd);

                // The id is read back by type, which the check above showed to be unique, so the
                // detail rows attach to the record just added.
                sd.SysDictId = dictDal.GetDictIdByDictType(sd.DictType);
                SaveDictDetail(sd);
                if (chkAddContinue.Checked)
                {
                    // Reloads a fresh add form with the continue box still ticked.
                    Response.Redirect("SysDictEdit.aspx?action=Add&chkAddContinue=True");
                }
                else
                {
                    Response.Redirect("SysDict.aspx");
                }
            }
            else
            {
                StrHelper.AlertMsg(this.Page, "您输入的字典名称或标示已经存在，请重新输入一个！");
            }
        }
        else if (action.Equals(ACTION_MODIFY))
        {
            String msg = "";

            bool isSave = true;
            //判断是否代码表名称是否修改
            if (!this.DictName.Text.Equals(ViewState["old_dictName"]))
            {
                if (dictDal.IsExistDictName(this.DictName.Text))
                {
                    isSave = false;
                    msg = "您输入的字典名称已经存在，请重新输入一个！";
                }
            }
            if (isSave)
            {
                if (!this.DictType.Text.Equals(ViewState["old_dictType"]))
                {
                    if (dictDal.IsExistDictType(this.DictType.Text))
                    {
                        isSave = false;
                        msg = "您输入的字典标示已经存在，请重新输入一个！";
                    }
                }
            }

            //保存
            if (isSave)
            {
                sd.DictName = this.DictName.Text;
                sd.DictType = this.DictType.Text;

                dictDal.Update(sd);

                // Details are replaced wholesale: rows cleared on the form are not re-added and so
                // disappear.
                dtlDal.DeleteSysDicDetail(sd.SysDictId);
                SaveDictDetail(sd);

                string url = string.Format("SysDictDetail.aspx?guid={0}&action=View", guid);
                Response.Redirect(url);
            }
            else
            {
                StrHelper.AlertMsg(this.Page, msg);
            }
        }

    }

    protected void SaveDictDetail(Maticsoft.Model.SysDict dictInfo)
    {
        // Starts at row 1, where the detail rows begin. A row is saved only when both its item and
        // its first value are filled, so a row with only value 2 is dropped.
        for (int i = 1; i < DictTable.Rows.Count; i++)
        {
            TableRow tr = this.DictTable.Rows[i];
            TextBox txtItem = (TextBox)tr.Cells[1].Controls[0];
            TextBox txtValue = (TextBox)tr.Cells[2].Controls[0];

            if (!string.IsNullOrEmpty(txtItem.Text) && !string.IsNullOrEmpty(txtValue.Text))
            {
                TextBox txtValue2 = (TextBox)tr.Cells[3].Controls[0];
                TextBox txtDtlOrder = (TextBox)tr.Cells[4].Controls[0];
                CheckBox chkDtlValid = (CheckBox)tr.Cells[5].Controls[0];

                Maticsoft.Model.SysDictDetail dtlEntity = new Maticsoft.Model.SysDictDetail();

                dtlEntity.DictDtlItem = txtItem.Text;
                dtlEntity.DictDtlValue1 = txtValue.Text;
                dtlEntity.DictDtlValue2 = txtValue2.Text;
                
                // A blank order, or text that is not a number, gets a generated value.
                int dtlOrder;
                // For example, an order of "12" is stored as 12, while "abc" or an empty box takes
                // the value from GetMaxId.
                if (int.TryParse(txtDtlOrder.Text, out dtlOrder))
                {
                    dtlEntity.DictDtlOrder = dtlOrder;
                }
                else
                {
                    dtlEntity.DictDtlOrder = StrHelper.GetMaxId("DictDtlOrder", "SysDictDetail", 9);
                }
                
                dtlEntity.IsValid = chkDtlValid.Checked ? 1 : 0;
                dtlEntity.SysDictId = dictInfo.SysDictId;
                dtlDal.Add(dtlEntity);
            }
        }
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("SysDict.aspx");
    }

    protected void addTableRow()
    {
        TableRow row = new TableRow();
        row.Height = 20;

        TableCell serialCell = new TableCell();
        Label serialLabel = new Label();
        // The serial label, the control IDs and the onblur argument all use Rows.Count taken
        // before this row is appended, which equals the index the row will have. For example, with
        // one row present the new row shows 1 and gets IDs such as DictItem_1.
        serialLabel.Text = DictTable.Rows.Count.ToString();
        serialCell.Controls.Add(serialLabel);
        row.Cells.Add(serialCell);

        TableCell dtlItemCell = new TableCell();

        TextBox txtDictItem = new TextBox();
        txtDictItem.Width = Unit.Percentage(90);
        txtDictItem.MaxLength = 100;
        txtDictItem.ID = "DictItem_" + DictTable.Rows.Count;
        if (action.Equals(ACTION_VIEW))
        {
            txtDictItem.ReadOnly = true;
        }
        else
        {
            // Passes the row number to the client-side check so it can find this row's boxes.
            txtDictItem.Attributes.Add("onblur", "validDictItemByValue(" + DictTable.Rows.Count + ")");
        }
        dtlItemCell.Controls.Add(txtDictItem);
        row.Cells.Add(dtlItemCell);

        TableCell dtlValueCell = new TableCell();
        TextBox txtDictValue = new TextBox();
        txtDictValue.Width = Unit.Percentage(90);
        txtDictValue.MaxLength = 100;
        txtDictValue.ID = "DictItemValue_" + DictTable.Rows.Count;
        if (action.Equals(ACTION_VIEW))
        {
            txtDictValue.ReadOnly = true;
        }
        else
        {
            txtDictValue.Attributes.Add("onblur", "validDictValueByValue(" + DictTable.Rows.Count + ")");
        }
        dtlValueCell.Controls.Add(txtDictValue);
        row.Cells.Add(dtlValueCell);


        TableCell dtlValue2Cell = new TableCell();
        TextBox txtDictValue2 = new TextBox();
        txtDictValue2.Width = Unit.Percentage(90);
        txtDictValue2.MaxLength = 100;
        txtDictValue2.ID = "DictItemValue2_" + DictTable.Rows.Count;
        if (action.Equals(ACTION_VIEW))
        {
            txtDictValue2.ReadOnly = true;
        }
        dtlValue2Cell.Controls.Add(txtDictValue2);
        row.Cells.Add(dtlValue2Cell);

        TableCell dtlOrderCell = new TableCell();
        TextBox txtDictOrder = new TextBox();
        txtDictOrder.Width = Unit.Percentage(90);
        txtDictOrder.MaxLength = 6;
        txtDictOrder.ID = "DictDtlOrder_" + DictTable.Rows.Count;
        if (action.Equals(ACTION_VIEW))
        {
            txtDictOrder.ReadOnly = true;
        }
        dtlOrderCell.Controls.Add(txtDictOrder);
        row.Cells.Add(dtlOrderCell);

        TableCell validCell = new TableCell();
        validCell.HorizontalAlign = HorizontalAlign.Center;

        CheckBox chkIsValid = new CheckBox();
        chkIsValid.CssClass = "input_noborder";
        chkIsValid.ID = "DictValid_" + DictTable.Rows.Count;
        // New rows start as valid; on the first request of a view or edit, SetDetailValue then
        // sets it from the stored flag.
        chkIsValid.Checked = true;
        validCell.Controls.Add(chkIsValid);
        row.Cells.Add(validCell);

        DictTable.Rows.Add(row);
    }

    protected void GetCount()
    {
        if (!Page.IsPostBack)
        {
            if (action.Equals(ACTION_ADD))
            {
                // An add form starts with seven blank detail rows.
                ViewState["RowCount"] = 7;
            }
            else
            {
                IList dtlList = dtlDal.GetLists(" SysDictId=" + Convert.ToInt32(guid));
                int maxRow = dtlList.Count;
                // For example, three stored details give four rows, the last one blank for a new
                // entry.
                ViewState["RowCount"] = (maxRow + 1);//默认预留一行空
            }
        }
    }

    protected void btnAddRow_Click(object sender, EventArgs e)
    {
        // Page_Load has already rebuilt the existing rows, so this appends one more now. Raising
        // the count makes the next postback rebuild it as well.
        addTableRow();
        ViewState["RowCount"] = Convert.ToInt16(ViewState["RowCount"]) + 1;
    }

    protected void btnDeleteRow_Click(object sender, EventArgs e)
    {
        // Never removes row 0. Lowering the count stops the removed row from being rebuilt on the
        // next request.
        if (DictTable.Rows.Count > 1)
        {
            DictTable.Rows.RemoveAt(DictTable.Rows.Count - 1);
            ViewState["RowCount"] = Convert.ToInt16(ViewState["RowCount"]) - 1;
        }
    }

    protected void cmdReturn_Click(object sender, EventArgs e)
    {
        // Returns to the list page without saving, the same as btnReturn_Click.
        Response.Redirect("SysDict.aspx");
    }
}
