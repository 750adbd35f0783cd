/*
 * Backs a page that maintains a grid of function-code records, admitting only users whose menu
 * check for this page passes. Grid events fill MsgId on new rows, require four fields before a
 * save, lock the code field when editing an existing row, render the VOID_CODE cell as a coloured
 * label and add hover highlighting to data rows. Every handler builds its own mainfunc, so no
 * state is shared between them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using mainlib;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.Data;

public partial class ECR_PosFunSetup : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        mainfunc mainf = new mainfunc();

        // A zero result from the menu check sends the user to the main page; this runs on every
        // load, postbacks included.
        if (mainf.CheckUserMenu(Convert.ToString(Session["LoginUserId"]), "ECR_PosFunSetup") == 0)
        {
            Response.Redirect("MainPage.aspx?Sel=ECR_PosFunSetup");
        }
    }

    protected void ASPxGridView1_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
    {
        mainfunc mainf = new mainfunc();
        // Fills MsgId so a fresh value is in place when the new-row editor opens.
        e.NewValues["MsgId"] = mainf.GetNewID();
    }

    protected void ASPxGridView1_RowInserting(object sender, ASPxDataInsertingEventArgs e)
    {
        mainfunc mainf = new mainfunc();
        // Sets MsgId again at insert time, so the stored value is the one produced here, not the
        // one from InitNewRow.
        e.NewValues["MsgId"] = mainf.GetNewID();
    }

    protected void ASPxGridView1_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
    {
        mainfunc mainf = new mainfunc();
        bool iHaveAnyError = false;
        string ErrorText = "";

        // Each of the four fields is checked on its own, so one failed save can flag several
        // columns; a field fails when the text from ISDBNULLT is empty.
        if (mainf.ISDBNULLT(e.NewValues["FUNCODE"]).Length == 0)
        {
            AddError(e.Errors, ASPxGridView1.Columns["FUNCODE"], "請輸入功能代碼");
            ErrorText = ErrorText + "(功能代碼)";
            iHaveAnyError = true;
        }
        if (mainf.ISDBNULLT(e.NewValues["FUNNAME"]).Length == 0)
        {
            AddError(e.Errors, ASPxGridView1.Columns["FUNNAME"], "請輸入功能名稱");
            ErrorText = ErrorText + "(功能名稱)";
            iHaveAnyError = true;
        }
        if (mainf.ISDBNULLT(e.NewValues["FUNDESC"]).Length == 0)
        {
            AddError(e.Errors, ASPxGridView1.Columns["FUNDESC"], "請輸入功能說明");
            ErrorText = ErrorText + "(功能說明)";
            iHaveAnyError = true;
        }
        if (mainf.ISDBNULLT(e.NewValues["VOID_CODE"]).Length == 0)
        {
            AddError(e.Errors, ASPxGridView1.Columns["VOID_CODE"], "請選擇作廢別");
            ErrorText = ErrorText + "(作廢別)";
            iHaveAnyError = true;
        }

        // The row message joins a create or update prefix with each missing field's label in check
        // order, e.g. two missing fields give two bracketed labels.
        if (iHaveAnyError)
        {
            if (ASPxGridView1.IsNewRowEditing)
            {
                e.RowError = "新增錯誤" + ErrorText;
            }
            else
            {
                e.RowError = "修改錯誤" + ErrorText;
            }
        }

    }

    private void AddError(Dictionary<GridViewColumn, string> errors, GridViewColumn column, string errorText)
    {
        // Keeps the first message per column, so a later one never replaces it.
        if (errors.ContainsKey(column)) return;
        errors[column] = errorText;
    }

    public T FindControl<T>(string id) where T : Control
    {
        return FindControl<T>(Page, id);
    }

    /// <summary>
    /// Depth-first search comparing IDs without regard to case. A control of type T whose ID
    /// differs is skipped, and its children are not searched; only controls of other types are
    /// descended into. Returns null when nothing matches.
    /// </summary>
    public static T FindControl<T>(Control startingControl, string id) where T : Control
    {
        T found = null;

        int controlCount = startingControl.Controls.Count;
        if (controlCount > 0)
        {
            for (int i = 0; i < controlCount; i++)
            {
                Control activeControl = startingControl.Controls[i];
                if (activeControl is T)
                {
                    found = startingControl.Controls[i] as T;
                    if (String.Compare(id, found.ID, true) == 0)
                    {
                        break;
                    }
                    else
                    {
                        found = null;
                    }
                }
                else
                {
                    found = FindControl<T>(activeControl, id);
                    if (found != null)
                    {
                        break;
                    }
                }
            }
        }
        return found;
    }

    protected void ASPxGridView1_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
    {
        ASPxGridView gv = this.FindControl<ASPxGridView>("ASPxGridView1");

        // Only VOID_CODE cells are changed; all other cells render unchanged.
        if ((gv != null) && (e.DataColumn.FieldName == "VOID_CODE"))
        {
            ASPxLabel LabelStat1 = gv.FindRowCellTemplateControl(e.VisibleIndex, e.DataColumn, "labVOID_CODE") as ASPxLabel;
            // The cell value is parsed as an integer: 0 gives black text, and any other value
            // gives red text with a different label.
            int StatusFlag = Convert.ToInt32(e.CellValue.ToString());

            if (StatusFlag == 0)
            {
                LabelStat1.Text = "否";
                LabelStat1.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                LabelStat1.Text = "是";
                LabelStat1.ForeColor = System.Drawing.Color.Red;
            }
        }
    }

    protected void ASPxGridView1_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
    {
        string edit_column = e.Column.FieldName;
        ASPxGridView gridView = sender as ASPxGridView;
        // A missing sender grid is handled like editing an existing row, so FUNCODE is locked and
        // greyed; it stays editable only while adding.
        if ((gridView == null) || (!gridView.IsNewRowEditing))
        {
            if (edit_column == "FUNCODE")
            {
                e.Editor.ReadOnly = true;
                e.Editor.BackColor = System.Drawing.Color.LightGray;
            }
        }
    }

    protected void ASPxGridView1_HtmlRowCreated(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableRowEventArgs e)
    {
        if (e.RowType != DevExpress.Web.ASPxGridView.GridViewRowType.Data)
            return;

        // Mouseover saves the row's current background in the page-wide script variable defcolor
        // before highlighting, and mouseout restores it.
        e.Row.Attributes.Add("onmouseover", "defcolor=this.style.backgroundColor;this.style.backgroundColor='#FFBB33';");
        e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=defcolor;");
    }

}
