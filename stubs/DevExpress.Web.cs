// Stand-in for DevExpress's grid and label, which cannot be had here; the grid shows rows and does not edit them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;

namespace DevExpress.Web.ASPxEditors
{
    public class ASPxLabel : Label
    {
    }
}

namespace DevExpress.Web.Data
{
    public class ASPxDataInitNewRowEventArgs : EventArgs
    {
        public IDictionary NewValues = new Hashtable();
    }

    public class ASPxDataInsertingEventArgs : ASPxDataInitNewRowEventArgs
    {
    }

    public class ASPxDataValidationEventArgs : ASPxDataInitNewRowEventArgs
    {
        public Dictionary<GridViewColumn, string> Errors = new Dictionary<GridViewColumn, string>();
        public string RowError;
    }
}

namespace DevExpress.Web.ASPxGridView
{
    public enum GridViewRowType { Data }

    public class GridViewColumn
    {
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate DataItemTemplate { get; set; }
    }

    public class GridViewDataTextColumn : GridViewDataColumn
    {
    }

    public class GridViewColumnCollection : List<GridViewDataColumn>
    {
        public GridViewDataColumn this[string fieldName]
        {
            get { return Find(delegate(GridViewDataColumn column) { return column.FieldName == fieldName; }); }
        }
    }

    public class GridViewTableDataCell : TableCell, INamingContainer
    {
    }

    public class ASPxGridViewTableDataCellEventArgs : EventArgs
    {
        public GridViewDataColumn DataColumn;
        public int VisibleIndex;
        public object CellValue;
    }

    public class ASPxGridViewTableRowEventArgs : EventArgs
    {
        public GridViewRowType RowType;
        public TableRow Row;
    }

    public class ASPxGridViewEditorEventArgs : EventArgs
    {
        public GridViewDataColumn Column;
        public TextBox Editor;
    }

    public class ASPxGridView : DataBoundControl
    {
        private GridViewColumnCollection columns = new GridViewColumnCollection();
        private Table table = new Table();

        /// <summary>
        /// This stub never raises these four editing events, whereas DevExpress raises them when a
        /// row is added or edited.
        /// </summary>
        public event EventHandler<ASPxDataInitNewRowEventArgs> InitNewRow;
        public event EventHandler<ASPxDataInsertingEventArgs> RowInserting;
        public event EventHandler<ASPxDataValidationEventArgs> RowValidating;
        public event EventHandler<ASPxGridViewEditorEventArgs> CellEditorInitialize;
        public event EventHandler<ASPxGridViewTableDataCellEventArgs> HtmlDataCellPrepared;
        public event EventHandler<ASPxGridViewTableRowEventArgs> HtmlRowCreated;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns { get { return columns; } }

        /// <summary>
        /// This is always false in this stub, which has no edit form; DevExpress gives true while a
        /// new row is being edited.
        /// </summary>
        public bool IsNewRowEditing { get { return false; } }

        public Control FindRowCellTemplateControl(int visibleIndex, GridViewDataColumn column, string id)
        {
            return table.Rows[visibleIndex].Cells[columns.IndexOf(column)].FindControl(id);
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            Controls.Clear();
            table.Rows.Clear();
            Controls.Add(table);
            foreach (object item in data)
            {
                ASPxGridViewTableRowEventArgs rowArgs = new ASPxGridViewTableRowEventArgs();
                rowArgs.Row = new TableRow();
                table.Rows.Add(rowArgs.Row);
                foreach (GridViewDataColumn column in columns)
                {
                    TableCell cell = new GridViewTableDataCell();
                    rowArgs.Row.Cells.Add(cell);
                    ASPxGridViewTableDataCellEventArgs args = new ASPxGridViewTableDataCellEventArgs();
                    args.DataColumn = column;
                    args.VisibleIndex = table.Rows.Count - 1;
                    args.CellValue = DataBinder.Eval(item, column.FieldName);
                    if (column.DataItemTemplate == null)
                        cell.Text = HttpUtility.HtmlEncode(Convert.ToString(args.CellValue));
                    else
                        column.DataItemTemplate.InstantiateIn(cell);
                    if (HtmlDataCellPrepared != null)
                        HtmlDataCellPrepared(this, args);
                }
                // This stub raises the event only for data rows, with RowType left at Data;
                // DevExpress also raises it for header and other row types.
                if (HtmlRowCreated != null)
                    HtmlRowCreated(this, rowArgs);
            }
        }
    }
}
