using System;
using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// The platform's data grid on the generic pages: the SmartGrid, its columns laid out from the
    /// user's column set (ColumnSetHelp.SetGridColumns).
    /// </summary>
    public class MelverelGrid : SmartGrid
    {
        /// <summary>
        /// The folder of the grid's client files.
        /// </summary>
        public string ClientPath { get; set; }

        /// <summary>
        /// The script function called when the user resizes a column.
        /// </summary>
        public string OnColumnResize { get; set; }

        /// <summary>
        /// The client function called when a cell's value changes (sent with the grid's attributes).
        /// </summary>
        public string OnValueChange
        {
            get { return this.Attributes["onValueChange"] ?? string.Empty; }
            set { this.Attributes["onValueChange"] = value; }
        }

        /// <summary>
        /// The client function that checks a cell's value.
        /// </summary>
        public string OnCellDataCheck
        {
            get { return this.Attributes["onCellDataCheck"] ?? string.Empty; }
            set { this.Attributes["onCellDataCheck"] = value; }
        }

        /// <summary>
        /// The client function called when the user moves a column.
        /// </summary>
        public string OnColumnMove
        {
            get { return this.Attributes["onColumnMove"] ?? string.Empty; }
            set { this.Attributes["onColumnMove"] = value; }
        }

        /// <summary>
        /// The client function called when a combo cell is clicked.
        /// </summary>
        public string OnComboClick
        {
            get { return this.Attributes["onComboClick"] ?? string.Empty; }
            set { this.Attributes["onComboClick"] = value; }
        }

        /// <summary>
        /// The DTO field (or title) of the rows the grid shows.
        /// </summary>
        public string ParentFieldName
        {
            get { return this.Attributes["parentFieldName"] ?? string.Empty; }
            set { this.Attributes["parentFieldName"] = value; }
        }

        /// <summary>
        /// Whether each row starts with a check box to select it (sent with the grid's attributes).
        /// </summary>
        public bool ShowRowCheckBox
        {
            get { return this.Attributes["showRowCheckBox"] == "true"; }
            set { this.Attributes["showRowCheckBox"] = value ? "true" : "false"; }
        }

        /// <summary>
        /// The client function called after the grid's rows are bound on the client.
        /// </summary>
        public string AfterClientDTOBind
        {
            get { return this.Attributes["afterClientDTOBind"] ?? string.Empty; }
            set { this.Attributes["afterClientDTOBind"] = value; }
        }

        /// <summary>
        /// Whether the row check boxes stay in the frozen part of the grid (sent with the grid's attributes).
        /// </summary>
        public bool FrozenMultiSelect
        {
            get { return this.Attributes["frozenMultiSelect"] == "true"; }
            set { this.Attributes["frozenMultiSelect"] = value ? "true" : "false"; }
        }

        /// <summary>
        /// The client function called once the grid is loaded (sent with the grid's attributes).
        /// </summary>
        public string AfterLoadGrid
        {
            get { return this.Attributes["afterLoadGrid"] ?? string.Empty; }
            set { this.Attributes["afterLoadGrid"] = value; }
        }

        /// <summary>
        /// The column that keeps the rows' order when the grid is saved; empty for none.
        /// </summary>
        public string ColumnForSaveOrder
        {
            get { return this.Attributes["columnForSaveOrder"] ?? string.Empty; }
            set { this.Attributes["columnForSaveOrder"] = value; }
        }

        /// <summary>
        /// Whether the grid keeps its rows (as a JSON array of their DTOs) in a hidden field that
        /// is posted back with the page.
        /// </summary>
        public bool AutoKeepDtoState { get; set; }

        private string HiddenDtoArrayName
        {
            get { return this.UniqueID + "_dtoArray"; }
        }

        /// <summary>
        /// The rows the client posted back in the grid's hidden field; empty when none.
        /// </summary>
        public string Hidden_DtoArray
        {
            get { return (this.Page == null ? null : this.Page.Request.Form[HiddenDtoArrayName]) ?? string.Empty; }
        }

        /// <summary>
        /// Adds the column at the end of the grid's columns.
        /// </summary>
        public void AddColumn(SmartGridColumn column)
        {
            this.Columns.Add(column);
        }

        /// <summary>
        /// The column (frozen or not) of the name; null when the grid has none.
        /// </summary>
        public SmartGridColumn ColumnFromName(string columnName)
        {
            foreach (SmartGridColumnCollection columns in new[] { this.FrozenColumns, this.Columns })
            {
                foreach (SmartGridColumn column in columns)
                {
                    if (column.ColumnName == columnName)
                    {
                        return column;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The table whose columns the grid shows (LoadTableInfo).
        /// </summary>
        public Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo TableInfo { get; private set; }

        /// <summary>
        /// Lays the grid's columns out from the table: one column a visible column of the table (a
        /// check box for a Bool field, else a text box) with its field, title and settings.
        /// </summary>
        public void LoadTableInfo(Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo table)
        {
            TableInfo = table;
            this.Columns.Clear();
            foreach (Ufida.T.EAP.SystemObject.MelverelGrid.TableColumnInfo info in table.Columns)
            {
                if (!info.Visible)
                {
                    continue;
                }
                SmartGridColumn column = info.FieldType == "Bool" ? new CheckBoxColumn() : new TextBoxColumn();
                column.ColumnName = info.Name;
                column.FieldName = info.FieldName;
                column.HeaderText = info.Title;
                column.ReadOnly = info.ReadOnly;
                column.AllowNull = info.AllowNull;
                column.MaxLength = info.MaxLength;
                column.Precision = (short)info.Precision;
                column.Sizeable = info.Sizeable;
                column.AllowTotal = info.AllowTotal;
                column.ColumnType = info.FieldType;
                this.Columns.Add(column);
            }
        }

        /// <summary>
        /// Empties the grid of its data.
        /// </summary>
        public void Clear()
        {
            this.DataSource = null;
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!string.IsNullOrEmpty(OnColumnResize))
            {
                Attributes["onColumnResize"] = OnColumnResize;
            }
            if (AutoKeepDtoState && this.Page != null)
            {
                this.Page.ClientScript.RegisterHiddenField(HiddenDtoArrayName, Hidden_DtoArray);
            }
            base.OnPreRender(e);
        }
    }
}
