/*
 * Writes the HTML for a SmartGrid: data rows, `<col>` definitions, a hidden span of per-column
 * total metadata, a separate totals table, a status bar with row-edit buttons, and a hidden
 * one-row template table. Each method reads the grid's Columns collection and its style and flag
 * properties, and writes straight to the given HtmlTextWriter. RenderContentRowHtml keeps state
 * across calls. The lastRowCellMerged array is read and rewritten for every merge column, so rows
 * must be rendered in order, each with its following row passed as nextDataRow. For an editable
 * grid over an IDataReader source, each row is also appended as an element to DRXml.
 */
namespace Smart.Web.UI.WebControls {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Xml;
    using Lanmeria.EAP.TSystem.App;
    using Lanmeria.EAP.TSystem.Context;
    using Lanmeria.EAP.TSystem.Web.UI;
    using Lanmeria.EAP.TSystem.Web.UI.Design;
    using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
    using Lanmeria.EAP.TSystem.Web.UI.WebControls;
    
    
    public partial class SmartGrid : Lanmeria.EAP.TSystem.Web.UI.WebControls.WebControl, Lanmeria.EAP.TSystem.Web.UI.IPostBackDataHandler {
        
        /// <summary>
        /// 渲染单行内容
        /// </summary>
        /// <param name="output"></param>
        /// <param name="dataR">当前数据行对象</param>
        /// <param name="number">行号</param>
        /// <param name="dataKeyFields">作为行属性输出的数据键字段</param>
        /// <param name="nextDataRow">下一行的数据 (用于合并列判断)</param>
        private void RenderContentRowHtml(Lanmeria.EAP.TSystem.Web.UI.HtmlTextWriter output, object dataR, int number, string[] dataKeyFields, object nextDataRow) {
            // Reused for each data-key value and each cell's text in turn, and again for the DRXml
            // field values at the end.
            string strTemp = string.Empty;
            string strCellStyleName = this.CellStyleName;
            string strAlternatingCellStyleName = this.AlternatingCellStyleName;
            SmartGridColumnCollection cols = this.Columns;
            // With EnableQuickPageMode on, no TR markup is written at all. The DRXml capture after
            // this block still runs.
            if (!this.EnableQuickPageMode) {
                // A row that cannot be selected is marked with rowEnableSelect="false". Selectable
                // rows get no attribute.
                string preventSelect = (this.getRowEnableSelect(number) ? string.Empty : " rowEnableSelect=\"false\" ");
                // Row class alternates by parity: even row numbers use RowStyleName and odd ones
                // use AlternatingRowStyleName, so row 3 gets the alternating class. The rowNo
                // value is written without quotes.
                output.Write(("<TR " 
                                + (preventSelect + ((" HEIGHT=\"" 
                                + (this.RowHeight.ToString() + ("\" class=\"" 
                                + (((number % 2) 
                                == 0) ? this.RowStyleName : this.AlternatingRowStyleName))))
                                + ("\" rowNo=" 
                                + (number.ToString() + string.Empty))))));
                // The per-row enable string is emitted only when it is neither null nor empty,
                // inside single quotes.
                string rowEnable = this.getRowEnableString(number);
                if (((rowEnable != null) 
                            && (rowEnable != string.Empty))) {
                    output.Write((" rowEnable=\'" 
                                    + (rowEnable + "\' ")));
                }
                // Each data-key field becomes a TR attribute named after the field, holding the
                // HTML-encoded cell text, so the row carries its key values in its markup.
                if ((dataKeyFields != null)) {
                    foreach (string dtKey in dataKeyFields) {
                        strTemp = this.GetRenderCellText(dataR, dtKey);
                        output.Write(((" " 
                                        + (dtKey + " =\"" 
                                        + (this.Page.Server.HtmlEncode(strTemp) + "\"")))));
                    }
                }
                output.Write(">");
                // merged starts true for each row. Once any merge column differs from the next row
                // it turns false, and every later merge column in the same row then takes the
                // not-merged path. cellIndex counts merge columns only and indexes
                // lastRowCellMerged.
                bool merged = true;
                int cellIndex = 0;
                foreach (SmartGridColumn col in cols) {
                    // In Excel export, hidden columns are left out entirely. Otherwise hidden
                    // columns are still written, with the ui-equal-colhidden class.
                    if ((this.IsExport2Excel 
                                && !col.Visible)) {
                        continue;
                    }
                    // style
                    string renderStyle = string.Empty;
                    string hiddenTDStyle = string.Empty;
                    string addClassName = string.Empty;
                    // Starts from the style and class that TDVisible and TDVisibleCls return for
                    // the column's visibility.
                    string tdStyle = TDVisible(col.Visible, false);
                    string tdClass = TDVisibleCls(col.Visible);
                    // Every branch appends the same lower-cased alignment, for example Right gives
                    // "text-align:right;", and fills hiddenTDStyle for the inner element. Only
                    // hidden columns also set addClassName.
                    if ((col.GetType().ToString() == "Ufida.T.EAP.WebControls.Grid.CheckBoxColumn")) {
                        if (!col.Visible) {
                            addClassName = " ui-equal-colhidden ";
                            tdStyle += ("text-align:" + (col.HorizontalAlign.ToString().ToLower() + ";"));
                            hiddenTDStyle = " style=\"text-align:" + (col.HorizontalAlign.ToString().ToLower() + "\" ");
                        }
                        else {
                            tdStyle += ("text-align:" + (col.HorizontalAlign.ToString().ToLower() + ";"));
                            hiddenTDStyle = " style=\"text-align:" + (col.HorizontalAlign.ToString().ToLower() + "\" ");
                        }
                    }
                    else {
                        if (!col.Visible) {
                            addClassName = " ui-equal-colhidden ";
                            tdStyle += ("text-align:" + (col.HorizontalAlign.ToString().ToLower() + ";"));
                            hiddenTDStyle = " style=\"text-align:" + (col.HorizontalAlign.ToString().ToLower() + "\" ");
                        }
                        else {
                            tdStyle += ("text-align:" + (col.HorizontalAlign.ToString().ToLower() + ";"));
                            hiddenTDStyle = " style=\"text-align:" + (col.HorizontalAlign.ToString().ToLower() + "\" ");
                        }
                    }
                    // end style
                    strTemp = this.GetRenderCellText(dataR, col.ColumnName);
                    // DateTime cells whose parsed year is 0 or 1899 are shown empty. Text that
                    // fails to parse stays as it is, because the exception is swallowed.
                    if (col.DataType == "System.DateTime") {
                        try {
                            if (!string.IsNullOrEmpty(strTemp)) {
                                System.DateTime dt=System.DateTime.Parse(strTemp);
                                if (dt.Year == 0 || dt.Year == 1899) { strTemp = string.Empty; }
                            }                 
                        }
                        catch (System.Exception) {
                        }
                    }
                    // The text is trimmed and then passed through GetFormatCellText. The later
                    // value attribute and the display formatting both start from this result.
                    if ((strTemp != null)) {
                        strTemp = strTemp.Trim();
                        strTemp = this.GetFormatCellText(strTemp, col);
                    }
                    string useCellStyleName = strCellStyleName;
                    // A per-cell enable setting, when present, overrides the column's ReadOnly.
                    // false adds DisabledCellStyleName and D=1, and true writes D=0. With no
                    // setting, only the column's ReadOnly can add the disabled style, and no D
                    // attribute is written.
                    bool? enableCell = this.getEnableCell(number, col.ColumnName);
                    string disabledStr = string.Empty;
                    if (enableCell.HasValue) {
                        if (!enableCell.Value) {
                            useCellStyleName += " " + this.DisabledCellStyleName;
                            disabledStr = " D=1 ";
                        }
                        else {
                            disabledStr = " D=0 ";
                        }
                    }
                    else {
                        if (col.ReadOnly) {
                            useCellStyleName += (" " + this.DisabledCellStyleName);
                        }
                    }
                    // 设置单元格样式
                    if (col.ShowAmountLine) {
                        tdStyle += "padding-right:0px;";
                        output.Write("<TD  class=\"AmountCellStyle " + tdClass + "\"");
                    }
                    else {
                        string tdClassName = useCellStyleName;
                        // Example for one merge column holding A, A, B over rows 1 to 3. Row 1
                        // equals the next row and had no merged flag, so it gets firstMergeStyle
                        // and the flag becomes true. Row 2 differs from B, so it gets
                        // lastMergeStyle and the flag becomes false. Row 3 has no next row, so it
                        // keeps the normal cell style. The comparison ignores case.
                        if (col.IsMergeColumn) {
                            if (merged) {
                                if ((null != nextDataRow) 
                                            && string.Equals(GetRenderCellText(dataR, col.ColumnName), GetRenderCellText(nextDataRow, col.ColumnName), StringComparison.CurrentCultureIgnoreCase)) {
                                    if (!lastRowCellMerged[cellIndex]) {
                                        tdClassName = "firstMergeStyle";
                                    }
                                    else {
                                        tdClassName = "cellMergeStyle";
                                    }
                                    merged = true;
                                }
                                else {
                                    merged = false;
                                    tdClassName = lastRowCellMerged[cellIndex] ? "lastMergeStyle" : useCellStyleName;
                                }
                            }
                            else {
                                merged = false;
                                tdClassName = lastRowCellMerged[cellIndex] ? "lastMergeStyle" : useCellStyleName;
                            }
                            // Written back for every merge column, hidden ones included, so the
                            // next row's call sees this row's outcome.
                            lastRowCellMerged[cellIndex] = merged;
                            cellIndex++;
                        }
                        // A hidden column's TD carries only the hidden class, which drops the
                        // merge class and the disabled style.
                        if (!col.Visible) {
                            output.Write("<td class=\"" + addClassName + "\" ");
                        }
                        else {
                            output.Write("<td class=\"" + tdClassName + "\"");
                        }
                    }
                    // Non-string columns carry the encoded text in a value attribute. That text is
                    // taken before the display formatting below, so thousands separators or a
                    // percent sign never reach this attribute.
                    if ((string.Compare(col.DataType, "System.String", true) != 0)) {
                        output.Write((" value=\"" 
                                        + (this.Page.Server.HtmlEncode(strTemp) + "\"")));
                    }
                    output.Write(disabledStr);
                    // A per-cell allow-null setting is emitted only when present, as the .NET bool
                    // text "True" or "False".
                    bool? allNull = this.getCellAllowNull(number, col.ColumnName);
                    string allowNull = string.Empty;
                    if (allNull.HasValue) {
                        allowNull = (" allowNull=\'" + (allNull.Value + "\' "));
                        output.Write(allowNull);
                    }
                    bool isNeg = false;
                    // For numeric types that the regex check accepts, isNeg records whether the
                    // value is below zero. Multiplying by 100 does not change the sign.
                    if (((col.DataType == typeof(decimal).ToString())
                                || ((col.DataType == typeof(long).ToString())
                                || ((col.DataType == typeof(int).ToString())
                                || ((col.DataType == typeof(float).ToString())
                                || (col.DataType == typeof(double).ToString())))))) {
                        if ((strTemp + string.Empty) != string.Empty) {
                            if (regex(strTemp)) {
                                decimal _tvalue = (decimal.Parse(strTemp)*new decimal(100));
                                if (_tvalue < decimal.Zero) isNeg = true;
                            }
                        }
                    }
                    // 设置单元格颜色
                    string colorValue = GetLastCellColor(number, col.ColumnName);
                    if (!string.IsNullOrEmpty(colorValue)) {
                        tdStyle += ("background-color:" + (colorValue + ";"));
                    }
                    // Example: a level text of "3.0" with IndentedStartIndex 1 and indentedLength
                    // 10 becomes "3", then 2, then padding-left:20px. A zero offset, or a level
                    // that does not parse, adds no padding.
                    if ((this.IndentedColumn != string.Empty) 
                                && (this.IndentedColumn == col.ColumnName)) {
                        string strLevel = this.GetRenderCellText(dataR, this.IndentedLevelColumn);
                        if (!string.IsNullOrEmpty(strLevel)) {
                            int iLevel = 0;
                            if (((strLevel.IndexOf(".")) != -1)) strLevel = strLevel.Substring(0, strLevel.IndexOf("."));
                            if (int.TryParse(strLevel, out iLevel)) {
                                iLevel -= (this.IndentedStartIndex);
                                if ((iLevel != 0)) {
                                    tdStyle += ("padding-left:" + ((iLevel * this.indentedLength).ToString() + "px;"));
                                }
                            }
                        }
                    }
                    // The style attribute is written only when some style was gathered.
                    if (tdStyle != string.Empty) {
                        output.Write(" style=\"" + tdStyle + "\"");
                    }
                    // Cell content goes inside a TDChildTag element that carries the hidden class
                    // and the alignment style. Negative numbers also get a colour style set to
                    // NegativeFormatColor.
                    output.Write((">" 
                                    + ("<" + this.TDChildTag) + (" class='" + addClassName + "' ") + (hiddenTDStyle)));
                    if (isNeg) output.Write(" style=\"color:" + NegativeFormatColor + ";\"");
                    output.Write(">");
                    // Embedded columns draw their own markup through col.Render. Only the
                    // check-box and link column type names produce output here, so any other
                    // embedded column leaves the inner element empty.
                    if ((col.EditMode == EditMode.Embedding)) {
                        switch (col.GetType().ToString()) {
                            // "1", "-1" and "true" in any case become "true". Any other non-empty
                            // text becomes "false", and empty text stays empty.
                            case "Ufida.T.EAP.WebControls.Grid.CheckBoxColumn":
                                // The same column object renders every row, so ReadOnly is saved
                                // here and restored after Render. Disabled is reset to false
                                // afterwards.
                                bool oldReadOnlyVal = col.ReadOnly;
                                if ((strTemp == string.Empty)) {
                                    strTemp = string.Empty;
                                }
                                else if (((strTemp == "1") 
                                            || ((strTemp == "-1") 
                                            || (strTemp.Equals("true", StringComparison.OrdinalIgnoreCase))))) strTemp = "true"; else strTemp = "false";
                                col.Value = strTemp;
                                // Precedence for ReadOnly: a read-only grid wins, then the
                                // per-cell enable setting, then the column's own saved value.
                                if ((this.ReadOnly == true)) {
                                    col.ReadOnly = true;
                                }
                                else if (enableCell.HasValue) {
                                    if (enableCell == false) {
                                        col.ReadOnly = true;
                                    }
                                    else {
                                        col.ReadOnly = false;
                                    }
                                }
                                if ((enableCell.HasValue && enableCell == false)) {
                                    col.Disabled = true;
                                }
                                else {
                                    col.Disabled = false;
                                }
                                // The MultiSelect check box is made read-only on rows that cannot
                                // be selected.
                                if (col.ColumnName == "MultiSelect" && !getRowEnableSelect(number)) col.ReadOnly = true;
                                col.Render(output);
                                col.ReadOnly = oldReadOnlyVal;
                                col.Disabled = false;
                                break;
                            // The link column receives the cell text as its value and is made
                            // read-only when the cell is disabled.
                            case "Ufida.T.EAP.WebControls.Grid.LinkColumn":
                                col.Value = strTemp;
                                if (enableCell.HasValue && enableCell == false)
                                    col.ReadOnly = true;
                                col.Render(output);
                                break;
                            default:
                                break;
                        }
                    }
                    else {
                        // Empty text is replaced with a non-breaking space so the inner element is
                        // never empty.
                        if ((strTemp.Length == 0)) {
                            strTemp = "&nbsp;";
                        }
                        else {
                            try {
                                // Percent: the value is multiplied by 100 and shown with Scale
                                // minus 2 decimals when Scale is above 2, otherwise N0. For
                                // example, "0.1234" with Scale 4 becomes 12.34, formatted with N2
                                // as "12.34%".
                                if ((col.Format == "Percent")) {
                                    decimal tValue = (decimal.Parse(strTemp)*new decimal(100));
                                    string fmt = "N0";
                                    if (col.Scale > 2) fmt = "N" + ((col.Scale - 2)).ToString();
                                    strTemp = tValue.ToString(fmt) + "%";
                                }
                                else {
                                    // For long, decimal, double and float columns (int is not in
                                    // this list), a Format other than empty or "Amount" is used as
                                    // a .NET format string. Otherwise a positive Scale selects "N"
                                    // with that many decimals from a culture-independent
                                    // NumberFormatInfo, so 1234.5 with Scale 2 becomes "1,234.50".
                                    // Any parse or format exception leaves the text unchanged.
                                    if (((col.DataType == typeof(long).ToString())
                                                || ((col.DataType == typeof(decimal).ToString())
                                                || ((col.DataType == typeof(double).ToString())
                                                || (col.DataType == typeof(float).ToString()))))) {
                                        if (!col.ShowAmountLine) {
                                            decimal _tvalue = decimal.Parse(strTemp);
                                            string fmt = "N0";
                                            if ((col.Format != string.Empty) 
                                                        && (col.Format != "Amount")) {
                                                fmt = col.Format;
                                                strTemp = _tvalue.ToString(fmt);
                                            }
                                            else {
                                                if ((col.Scale > 0)) {
                                                    System.Globalization.NumberFormatInfo Info = new System.Globalization.NumberFormatInfo();
                                                    Info.NumberDecimalDigits = col.Scale;
                                                    strTemp = _tvalue.ToString("N", Info);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (System.Exception) {
                            }
                            // Amount-line text becomes the absolute value in hundredths, rounded
                            // to an integer and padded to at least three digits, with commas
                            // removed. For example, "-12.3" gives 1230, then "1,230", then "1230".
                            // "0.05" gives "5", padded to "005", and "0.12" gives "12", padded to
                            // "012".
                            if (col.ShowAmountLine) {
                                if (strTemp + string.Empty != string.Empty) {
                                    string fmt = "N0";
                                    decimal _tvalue = decimal.Parse(strTemp)*new decimal(100);
                                    if (_tvalue < decimal.Zero) _tvalue *= decimal.MinusOne;
                                    strTemp = _tvalue.ToString(fmt);
                                    if (strTemp.Length<3) {
                                        string _temp = "0000" + strTemp;
                                        if (strTemp.Length == 1) {
                                            strTemp = _temp.Substring(2);
                                        }
                                        else {
                                            strTemp = _temp.Substring(3);
                                        }
                                    }
                                    if (_tvalue < decimal.Zero) {
                                        strTemp = System.Web.HttpContext.Current.Server.HtmlEncode(strTemp).Replace("-", string.Empty).Replace(",", string.Empty);
                                    }
                                    else {
                                        strTemp = System.Web.HttpContext.Current.Server.HtmlEncode(strTemp).Replace(",", string.Empty);
                                    }
                                }
                            }
                            else if (!string.IsNullOrEmpty(col.BooleanText)) {
                                strTemp = col.GetBooleanText(strTemp);
                            }
                            else {
                                strTemp = System.Web.HttpContext.Current.Server.HtmlEncode(strTemp);
                                if (strTemp + string.Empty != string.Empty) {
                                    // Spaces are turned into &nbsp; after HTML encoding, so runs
                                    // of spaces stay visible and are not collapsed by the browser.
                                    if (strTemp.IndexOf(" ") > -1) {
                                        strTemp = strTemp.Replace(" ", "&nbsp;");
                                    }
                                }
                            }
                        }
                        // Writes the formatted text, or "&nbsp;" for an empty cell, inside the
                        // inner element.
                        output.Write(strTemp);
                    }
                    output.Write(("</" 
                                    + (this.TDChildTag + "></TD>")));
                }
                output.Write("</TR>");
            }
            // For an editable grid over an IDataReader source, every rendered row is also recorded
            // in DRXml, even in quick page mode. Each record is a row element with rowNo, RowState
            // "Unchanged" and one trimmed attribute per DRFields entry. DRXml must already have a
            // document element.
            if (((!this.ReadOnly) 
                        && (this.dataSource is System.Data.IDataReader))) {
                System.Xml.XmlElement row = DRXml.CreateElement("row");
                row.SetAttribute("rowNo", number.ToString());
                row.SetAttribute("RowState", "Unchanged");
                foreach (string field in DRFields) {
                    strTemp = this.GetRenderCellText(dataR, field);
                    if ((strTemp != null)) {
                        strTemp = strTemp.Trim();
                    }
                    row.SetAttribute(field, strTemp);
                }
                row.InnerXml = "changeXml";
                DRXml.DocumentElement.AppendChild(row);
            }
        }
        
        /// <summary>
        /// 渲染单列的html输出
        /// </summary>
        /// <param name="output"></param>
        /// <param name="col"></param>
        /// <param name="i"></param>
        private void RenderContentColHtml(Lanmeria.EAP.TSystem.Web.UI.HtmlTextWriter output, SmartGridColumn col, int i, bool frozenCol) {
            // Writes one `<col>` tag of per-column metadata, with the attribute set fixed by the
            // column's properties.
            output.Write("<col");
            output.Write(" width=\"" + col.Width.ToString() + "\" ");
            output.Write(" align=\"" + col.HorizontalAlign.ToString().ToLower() + "\"");
            output.Write(" vAlign=\"" + col.VerticalAlign.ToString().ToLower() + "\"");
            output.Write(" A=\"" + col.ColumnName + "\"");
            // B holds the TypeConvert2 result for the column's type name, written without quotes.
            output.Write((" B=" + this.TypeConvert2(col.DataType).ToString()));
            output.Write(" C=\"" + col.Scale.ToString() + "\"");
            // D is 1 for a read-only column and 0 otherwise.
            output.Write((" D=" + ((col.ReadOnly ? 1 : 0)).ToString()));
            // Hidden columns get flag="myhidden" together with the ui-equal-colhidden class.
            string addTdDisplayStyle = col.Visible ? "" : " flag=\"myhidden\"";
            // The index attribute is i minus one, while the editor reference further down uses i
            // unchanged. For i = 3 that gives index="2" and ClientID_col_3.
            int ii = i - 1;
            if (col.ShowAmountLine) {
                output.Write(addTdDisplayStyle + " index=\"" + ii.ToString() + "\" class=\"col-AmountColumn " + (col.Visible ? "" : " ui-equal-colhidden") + "\" style=\"hidden;TEXT-OVERFLOW:ellipsis;\"");
            }
            else {
                string addClassName = col.Visible ? "" : " ui-equal-colhidden ";
                output.Write(addTdDisplayStyle + " class='" + addClassName + "' index=\"" + ii.ToString() + "\" style=\"OVERFLOW:hidden;TEXT-OVERFLOW:ellipsis;\"");
            }
            // The attributes from here on are written only when their setting is present or true,
            // apart from IsControlValidDecimal, which is always written.
            if ((col.OnColumnTotal != null)) {
                output.Write((" onColTotal=\"" 
                                + (col.OnColumnTotal + "\"")));
            }
            if (col.AllowTotal) {
                output.Write(" P=true");
            }
            // Frozen columns never get the editor reference E, even when a control or HTML editor
            // is defined.
            if ((!frozenCol)) {
                if (((col.ControlEditor != null) 
                            || (col.HtmlEditor.Length > 0))) {
                    output.Write(((" E=\""
                                    + (base.ClientID + ("_col_"
                                    + (i.ToString() + "\""))))));
                }
            }
            if (col.AddCopyData) {
                output.Write(" F=true");
            }
            if (((col.NullText != null) 
                        && (col.NullText.Length != 0))) {
                output.Write((" G=\"" 
                                + (col.NullText + "\"")));
            }
            if ((col.Expression.Length != 0)) {
                output.Write((" H=\"" 
                                + (col.Expression + "\"")));
            }
            if ((col.Format.Length != 0)) {
                output.Write(" T=\"" + col.Format + "\"");
            }
            if ((col.FormatFunction.Length != 0)) {
                output.Write((" L=\"" 
                                + (col.FormatFunction + "\"")));
            }
            if ((col.EditMode == EditMode.Embedding)) {
                output.Write(" M=true");
            }
            if (col.AllowNull) {
                output.Write(" N = true");
            }
            // The O attribute is written for every MaxLength except -1.
            if (!(col.MaxLength==-1)) {
                output.Write((" O =" + col.MaxLength.ToString()));
            }
            if (col.IsControlValidDecimal) {
                output.Write(" IsControlValidDecimal= true ");
            }
            else {
                output.Write(" IsControlValidDecimal= false ");
            }
            if ((!string.IsNullOrEmpty(col.AttachmentType))) {
                output.Write((" attachmentType= \"" 
                                + (col.AttachmentType + "\"")));
            }
            output.Write(">");
        }
        
        /// <summary>
        /// 合计
        /// </summary>
        /// <param name="output"></param>
        private void RenderContentSumHtml(Lanmeria.EAP.TSystem.Web.UI.HtmlTextWriter output) {
            // Export to Excel writes no total metadata at all.
            if (this.IsExport2Excel) return;
            SmartGridColumnCollection cols = this.Columns;
            // A hidden span whose a, b and c attributes hold the negative colour and the total
            // cell and row style names. Its body lists one comma-separated record per column.
            output.Write(("<span style=\"display:none;\" a=\"" 
                            + (NegativeFormatColor
                            + ("\" b=\"" 
                            + (TotalCellStyleName
                            + ("\" c=\"" 
                            + (TotalRowStyleName + "\">")))))));
            // Totals are computed only when the data source is a DataTable. For any other source,
            // every total field stays empty.
            System.Data.DataTable dt = null;
            if ((this.dataSource is System.Data.DataTable)) {
                dt = ((System.Data.DataTable)(this.dataSource));
            }
            bool first = true;
            // Every column is listed, hidden ones included, so the records follow the Columns
            // order one for one.
            foreach (SmartGridColumn col in cols) {
                string s = string.Empty;
                if ((dt != null)) {
                    decimal o;
                    o = new decimal();
                    try {
                        // A non-zero AllTotal is used as given. Otherwise the column is summed
                        // with DataTable.Compute, with the name bracketed so spaces are allowed.
                        // The format keeps up to Scale optional decimals: Scale 2 gives
                        // "{0:0.##}", so 1234.5 shows as "1234.5", with no group separators.
                        if (col.AllowTotal) {
                            if (col.AllTotal == decimal.Zero)
                                o = decimal.Parse(dt.Compute("sum([" + col.ColumnName + "])", "").ToString());
                            else
                                o = col.AllTotal;
                            System.Text.StringBuilder format = new System.Text.StringBuilder(20);
                            format.Append("{0:0.");
                            for (int i = 0; (i 
                                        < col.Scale); i++) {
                                format.Append("#");
                            }
                            format.Append("}");
                            string formatString = string.Format(format.ToString(), o);
                            // An empty table gives an empty total. When the sum is DBNull, its
                            // text is empty and decimal.Parse throws; the catch leaves s empty.
                            if (dt != null && dt.Rows != null && dt.Rows.Count == 0) s = string.Empty; else s = formatString;
                        }
                    }
                    catch (System.Exception ) {
                    }
                }
                // Records are separated by ",_,". Fields follow a fixed order, so inserting a
                // field shifts every position after it.
                if ((!first)) output.Write(",_,");
                output.Write((string.Empty 
                                + (col.Width.ToString() + ("," 
                                + (col.HorizontalAlign.ToString().ToLower() + ("," 
                                + ((col.Visible ? "1" : "0")
                                + ("," 
                                + (col.ColumnName + ("," 
                                + (this.TypeConvert2(col.DataType).ToString() + ("," 
                                + (col.Scale.ToString() + ("," 
                                + (col.Format
                                + ("," 
                                + (col.FormatFunction
                                + ("," 
                                + (col.NullText
                                + ("," 
                                + ((col.AllowTotal ? "1" : "0")
                                + ("," 
                                + ((col.MonetaryAmountInWords ? "1" : "0")
                                + ("," 
                                + ((col.IsControlValidDecimal ? "1" : "0")
                                + ("," + s))))))))))))))))))))))))));
                first = false;
            }
            output.Write("</span>");
        }
        
        /// <summary>
        /// 合计
        /// </summary>
        /// <param name="output"></param>
        private void RenderContentSumHtml2Excel(Lanmeria.EAP.TSystem.Web.UI.HtmlTextWriter output, bool isCopy) {
            // Builds a standalone table with a COLGROUP and one totals row. With isCopy, the table
            // gets the id ClientID_SumRowCopy and visibility:hidden.
            SmartGridColumnCollection cols = this.Columns;
            output.Write(("<table " 
                            + ((isCopy ? "id=\"" + base.ClientID + "_SumRowCopy\"" : "")
                                    + (" border=\"1\" cellspacing=\"0\" cellpadding=\"0\" style=\"" 
                                    + ((isCopy ? "visibility:hidden;" : "")
                                            + "  position:static;width:0px; height:0px;BORDER-RIGHT:0px;BORDER-TOP:0px;BORDER-LEFT:0px;BORDER-BOTTOM:0px;\">")))));
            output.Write("<COLGROUP>");
            // index counts only the columns actually written, so in Excel export it stays
            // consecutive past skipped hidden columns.
            int index = 0;
            foreach (SmartGridColumn col in cols) {
                if ((this.IsExport2Excel 
                            && !col.Visible)) {
                    continue;
                }
                string addTdDisplayStyle = col.Visible ? "" : " flag = \"myhidden\"";
                output.Write("<COL class='" + (col.Visible ? "" : " ui-equal-colhidden ") + "' " + addTdDisplayStyle + " index=\"" + index.ToString() + "\" width=\"" + col.Width.ToString() 
                                + ("\" align=\"" 
                                + (col.HorizontalAlign.ToString().ToLower() + "\" style=\"OVERFLOW:hidden;TEXT-OVERFLOW:ellipsis;\"")));
                output.Write((" A=\"" 
                                + (col.ColumnName + "\"")));
                output.Write((" B=" 
                                + (this.TypeConvert2(col.DataType).ToString())));
                output.Write((" C=\"" 
                                + (col.Scale.ToString() + "\"")));
                if ((col.Format.Length != 0)) {
                    output.Write((" T=\"" 
                                    + (col.Format + "\"")));
                }
                if ((col.FormatFunction.Length != 0)) {
                    output.Write((" L=\"" 
                                    + (col.FormatFunction + "\"")));
                }
                if (((col.NullText != null) 
                            && (col.NullText.Length != 0))) {
                    output.Write((" G=\"" 
                                    + (col.NullText + "\"")));
                }
                if (col.AllowTotal) {
                    output.Write(" P=true");
                }
                // Q marks columns that show the monetary amount in words. RenderContentColHtml
                // does not write this flag.
                if (col.MonetaryAmountInWords) {
                    output.Write(" Q=true");
                }
                if (col.IsControlValidDecimal) {
                    output.Write(" IsControlValidDecimal= true ");
                }
                else {
                    output.Write(" IsControlValidDecimal= false ");
                }
                if ((!string.IsNullOrEmpty(col.AttachmentType))) {
                    output.Write((" attachmentType= \"" 
                                    + (col.AttachmentType + "\"")));
                }
                index++;
                output.Write(" />");
            }
            output.Write("</COLGROUP>");
            System.Data.DataTable dt = null;
            if ((this.dataSource is System.Data.DataTable)) {
                dt = ((System.Data.DataTable)(this.dataSource));
            }
            output.Write(("<TR HEIGHT=\"" 
                            + (RowHeight.ToString() + ("\" class=\"" 
                            + (TotalRowStyleName + "\">")))));
            foreach (SmartGridColumn col in cols) {
                if ((this.IsExport2Excel 
                            && !col.Visible)) {
                    continue;
                }
                string s = string.Empty;
                // The default cell content for an amount-line column is the span layout, with a
                // class chosen from the RowHeight text: "48px", "36px" or anything else. A
                // computed total below replaces this layout.
                if (col.ShowAmountLine) {
                    s = "<" + TDChildTag;
                    if (RowHeight.ToString() == "48px") {
                        s += " class='itemMoney3'>";
                    }
                    else if (RowHeight.ToString() == "36px") {
                        s += " class='itemMoney2'>";
                    }
                    else {
                        s += " class='itemMoney1'>";
                    }
                    s += "<span class=\"firstCol\"></span><span></span><span></span><span class=\"lineBlue\"></span><span></span><span></span><span class=\"lineBlue\"></span><span></span><span></span><span class=\"lineRed\"></span><span class=\"lastCol\"></span></" + TDChildTag + ">";
                }
                else {
                    // Other columns default to a non-breaking space inside the TDChildTag element.
                    s = "<" + TDChildTag + ">&nbsp;</" + TDChildTag + ">";
                }
                if ((dt != null)) {
                    decimal o;
                    o = new decimal();
                    try {
                        if (col.AllowTotal) {
                            // The total comes from a non-zero AllTotal or from the DataTable sum,
                            // using the same optional-decimal format as the metadata span.
                            if (col.AllTotal == decimal.Zero) { o = decimal.Parse(dt.Compute("sum([" + col.ColumnName + "])", "").ToString()); }
                            else { o = col.AllTotal; }
                            System.Text.StringBuilder format = new System.Text.StringBuilder(20);
                            format.Append("{0:0.");
                            for (int i = 0; (i 
                                        < col.Scale); i++) {
                                format.Append("#");
                            }
                            format.Append("}");
                            string formatString = string.Format(format.ToString(), o);
                            // An empty table gives a blank cell. A negative total is coloured with
                            // NegativeFormatColor. Parse failures keep the default content.
                            if (dt != null && dt.Rows != null && dt.Rows.Count == 0) s = "<" + TDChildTag + ">&nbsp;</" + TDChildTag + ">";
                            else if (o >= decimal.Zero) s = "<" + this.TDChildTag + ">" + formatString + "</" + this.TDChildTag + ">";
                            else s = "<" + this.TDChildTag + " style=\"color:" + NegativeFormatColor + ";\">" + formatString + "</" + this.TDChildTag + ">";
                        }
                    }  
                    catch (Exception){
                    }
                }
                // The hidden class, which starts with a space, is appended straight after
                // TotalCellStyleName in the class attribute.
                string addClassName = col.Visible ? "" : " ui-equal-colhidden ";
                output.Write("<TD class=\"" + TotalCellStyleName + addClassName + "\">" + s + "</TD>");
            }
            output.Write("</TR>");
            output.Write("</table>");
        }
        
        /// <summary>
        /// 渲染状态行标签
        /// </summary>
        /// <param name="output"></param>
        private void RenderStatusHtml(Lanmeria.EAP.TSystem.Web.UI.HtmlTextWriter output) {
            // A one-row table made of an optional button cell, the status cell, and, with load on
            // demand, a load-status cell.
            output.Write("<table border=0 class=\"" + StatusBarStyleName + "\" style=\"border-top:1px solid;\"  cellspacing=\"0\" cellpadding=\"0\" width=\"100%\" height=\"100%\">");
            output.Write("<tr>");
            // The button cell is written when adding or deleting is allowed. A read-only grid
            // still gets it, hidden with display:none.
            if ((this.AllowAdd 
                        || this.AllowDelete)) {
                // Each image carries both enabledImg and disabledImg URLs. src and the disabled
                // attribute follow AllowAdd, which also governs insert, or AllowDelete. Clicks
                // call addRow, insertRow, delRow or delRestore on the client object named by
                // ClientID and return false. Cancel always starts disabled with its disabled
                // image.
                output.Write("<td nowrap style=\"border-right:1px solid;" 
                                + (this.ReadOnly ? "display:none" : string.Empty)
                                + "\" id=\"" 
                                + base.ClientID
                                + "_btnTD\">" 
                                + "<IMG key='add' " 
                                + (this.AllowAdd ? string.Empty : " disabled ")
                                + " title = '" 
                                + SR.GetString("LT_Add") 
                                + "\' src=\"" 
                                + (this.AllowAdd ? WebResHelper.GetUrl(this, "add.gif", ResType.Img) : WebResHelper.GetUrl(this, "add_d.gif", ResType.Img))
                                + "\" enabledImg=\"" 
                                + WebResHelper.GetUrl(this, "add.gif", ResType.Img)
                                + "\" disabledImg=\"" 
                                + WebResHelper.GetUrl(this, "add_d.gif", ResType.Img)
                                + "\" style=\"border:1px solid\" onclick=\"javascript:" 
                                + this.ClientID
                                + ".addRow();return false;\"    >&nbsp;"
                                + "<IMG key=\'insert\' " 
                                + (this.AllowAdd ? string.Empty : " disabled ")
                                + " title = \'" 
                                + SR.GetString("LT_Insert") 
                                + "\' src=\"" 
                                + (this.AllowAdd ? WebResHelper.GetUrl(this, "insert.gif", ResType.Img) : WebResHelper.GetUrl(this, "insert_d.gif", ResType.Img))
                                + "\" enabledImg=\""
                                + WebResHelper.GetUrl(this, "insert.gif", ResType.Img)
                                + "\" disabledImg=\"" 
                                + WebResHelper.GetUrl(this, "insert_d.gif", ResType.Img)
                                + "\" style=\"border:1px solid\" onclick=\"javascript:" 
                                + this.ClientID
                                + ".insertRow();return false;\"    >&nbsp;"
                                + "<IMG  key=\"delete\" " 
                                + (this.AllowDelete ? string.Empty : " disabled ")
                                + " title=\'" 
                                + SR.GetString("LT_Delete") 
                                + "\' src=\"" 
                                + (this.AllowDelete ? string.Empty + WebResHelper.GetUrl(this, "delete.gif", ResType.Img) : WebResHelper.GetUrl(this, "delete_d.gif", ResType.Img))
                                + "\" enabledImg=\"" 
                                + WebResHelper.GetUrl(this, "delete.gif", ResType.Img)
                                + "\" disabledImg=\"" 
                                + WebResHelper.GetUrl(this, "delete_d.gif", ResType.Img)
                                + "\"  style=\"border:1px solid\"  onclick=\"javascript:" 
                                + this.ClientID
                                + ".delRow();return false;\" >&nbsp;"
                                + "<IMG key=\"cancel\" disabled " 
                                + " title=\'" 
                                + SR.GetString("LT_Cancel") 
                                + "\' src=\"" 
                                + WebResHelper.GetUrl(this, "cancel_d.gif", ResType.Img) 
                                + "\"  enabledImg=\"" 
                                + WebResHelper.GetUrl(this, "cancel.gif", ResType.Img)
                                + "\" disabledImg=\"" 
                                + WebResHelper.GetUrl(this, "Cancel_d.gif", ResType.Img)
                                + "\" style=\"border:1px solid;\"   onclick=\"javascript:" 
                                + this.ClientID
                                + ".delRestore();return false;\"></td>");
            }
            // The status cell's right border is 1px only when load on demand is on, which
            // separates it from the load-status cell that follows. The cell id is ClientID_status
            // and it holds an empty inner element.
            output.Write(("<td nowrap style=\"border-right:" 
                            + ((this.AllowLoadOnDemand ? 1 : 0).ToString()
                            + ("px solid;padding-left:5px;\" width=\'100%\' id=\"" 
                            + (base.ClientID
                            + "_status\" >" 
                            + ("<" 
                            + (this.TDChildTag 
                            + ("></" 
                            + (this.TDChildTag + "></td>")))))))));
            // With load on demand, an extra cell with the id ClientID_loadStatus is written,
            // holding an empty inner element.
            if (this.AllowLoadOnDemand) {
                output.Write((@"<td nowrap style=""padding-left:5px""id=""" 
                                + (base.ClientID
                                + ("_loadStatus\">" 
                                + ("<" 
                                + (this.TDChildTag 
                                + ("></" 
                                + (this.TDChildTag + "></td>"))))))));
            }
            output.Write("</tr>");
            output.Write("</table>");
        }
        
        /// <summary>
        /// 渲染列模板标签
        /// </summary>
        /// <param name="output"></param>
        private void RenderRowSchemeHtml(Lanmeria.EAP.TSystem.Web.UI.HtmlTextWriter output) {
            // Writes a hidden table, ClientID_rowscheme, holding one template row with a cell for
            // every column. Columns are not skipped for export here.
            SmartGridColumnCollection cols = this.Columns;
            string strCellStyleName = this.CellStyleName;
            string strItemMoney = string.Empty;
            output.Write((@"<table id=""" 
                            + (base.ClientID + "_rowscheme\" style=\"DISPLAY:none\">")));
            output.Write(("<tr HEIGHT=\"" 
                            + (this.RowHeight.ToString() + ("\" class=\"" 
                            + (this.RowStyleName + "\">")))));
            // The control's TableBorder attribute, when set, supplies the right and bottom
            // borders, with top and left set to zero.
            string strBorderStyle = ((string)(this.Attributes["TableBorder"]));
            foreach (SmartGridColumn col in cols) {
                string strOtherStyle = string.Empty;
                string hiddenTDStyle = string.Empty;
                string addClassName = string.Empty;
                // Hidden columns add the ui-equal-colhidden class and an empty style on the inner
                // element. Every column gets its alignment style.
                if (!col.Visible) {
                    strOtherStyle = " style=\'text-align:" + col.HorizontalAlign.ToString().ToLower() + "\' ";
                    hiddenTDStyle = " style=\'\' ";
                    addClassName = " ui-equal-colhidden";
                }
                else {
                    strOtherStyle = " style=\'text-align:" + col.HorizontalAlign.ToString().ToLower() + "\' ";
                }
                // Embedded columns render their own markup into the template cell through
                // col.Render, without the value or state that data rows assign before rendering.
                if ((col.EditMode == EditMode.Embedding)) {
                    output.Write((@"<td class=""" 
                                    + (strCellStyleName + (addClassName + ("\"" + strOtherStyle)))));
                    if ((strBorderStyle != null)) {
                        output.Write(" style=\"border-top:0px;border-left:0px;border-right:" + strBorderStyle + ";border-bottom:" + strBorderStyle + "\"");
                    }
                    output.Write(("><" 
                                    + (this.TDChildTag + (" class=\"ui-equal-cell-inner\" " + (hiddenTDStyle
                                    + ">")))));
                    col.Render(output);
                    output.Write(("</" 
                                    + (this.TDChildTag + "></td>")));
                }
                else if (col.ShowAmountLine && col.Visible) {
                    if (RowHeight.ToString() == "48px") {
                        strItemMoney = "itemMoney3";
                    }
                    else if (RowHeight.ToString() == "36px") {
                        strItemMoney = "itemMoney2";
                    }
                    else {
                        strItemMoney = "itemMoney1";
                    }
                    output.Write("<td class='" + addClassName + "'><div class='" + strItemMoney + "'><span class=\"firstCol\"></span><span></span><span></span><span class=\"lineBlue\"></span><span></span><span></span><span class=\"lineBlue\"></span><span></span><span></span><span class=\"lineRed\"></span><span class=\"lastCol\"></span></div>");
                    output.Write("</td>");
                    
                }
                else {
                    // All other columns get a plain cell holding a non-breaking space inside the
                    // TDChildTag element.
                    output.Write((@"<td class=""" 
                                    + (strCellStyleName + (addClassName + ("\"" + strOtherStyle)))));
                    if ((strBorderStyle != null)) {
                        output.Write(" style=\"border-top:0px;border-left:0px;border-right:" + strBorderStyle + ";border-bottom:" + strBorderStyle + "\"");
                    }
                    output.Write(("><" 
                                    + (this.TDChildTag + (" class=\"ui-equal-cell-inner\" " + (hiddenTDStyle
                                    + (">&nbsp;</" 
                                    + (this.TDChildTag + "></td>")))))));
                }
            }
            output.Write("</tr>");
            output.Write("</table>");
        }
    }
}
