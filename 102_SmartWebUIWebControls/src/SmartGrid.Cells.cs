/*
 * Renders the grid's frozen total-row table and its scrolling content table, and turns bound data
 * into cell text. It also keeps per-row, per-cell and per-column display state in the shared
 * htRows table. When DataSource is set, CreatePagedDataSource2 must have built pagedDataSource
 * before RenderContentHtml reads its Count. RenderContentHtml then passes rows to BindData, which
 * calls the row renderer once per item with the following item as lookahead. GetRenderCellText
 * reads one field from an XML element, data record, DataRowView or any other object, and
 * GetFormatCellText rounds numbers and formats dates. The set/get pairs store colors, errors,
 * enabled flags, null permissions and selectability under keys built from the column name, and
 * GetLastCellColor picks the cell color first, then the row color, then the column color.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;

using System.Web.Caching;


using Lanmeria.EAP.TSystem.Web;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.Util;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

using System.Data;
using System.Xml;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
namespace Smart.Web.UI.WebControls
{
    /// <summary>
    ///  grid
    /// </summary>
    public partial class SmartGrid : WebControl, IPostBackDataHandler
    {
        /// <summary>
        /// Writes a separate table holding only the frozen columns and one total row. Its COLGROUP
        /// carries per-column metadata as attributes, and the body cells are empty placeholders. A
        /// leading "Total" label cell is written only when the row header or the select column is
        /// shown.
        /// </summary>
        private void RenderFrozenTotalHtml(HtmlTextWriter output)
        {
            SmartGridColumnCollection listColumns = frozenColumns;
            output.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"0\" style=\"BORDER-RIGHT:0px;position:static;TABLE-LAYOUT:fixed;BORDER-TOP:0px; width:0px;BORDER-LEFT:0px;BORDER-BOTTOM:0px;\">");
            output.Write("<COLGROUP>");
            // The row header COL and the select COL come before the data columns, so any markup
            // that counts COLs must allow for these one or two extra entries.
            if (RowHeaderVisible)
            {
                output.Write("<COL width=\"" + RowHeaderWidth.ToString() + "\" align=\"center\" />");
            }
            if (SelectColumnVisible)
            {
                output.Write("<COL width=\"" + SelectColumnWidth.ToString() + "\" align=\"center\" />");
            }
            if (listColumns != null && listColumns.Count > 0)
            {
                int colIndex=0;
                foreach (SmartGridColumn col in listColumns)
                {
                    // colIndex is declared before the loop, so it counts the frozen COLs written
                    // so far, starting at 0.
                    // For an Excel export, hidden columns are left out entirely. Otherwise they
                    // are written with a hidden flag and a CSS class so the layout still contains
                    // them.
                    if (IsExport2Excel && !col.Visible)
                    {
                        continue;
                    }
                    string flag = (col.Visible) ? "" : " flag=\"myhidden\"";
                    string cssHideName = (col.Visible) ? "" : " ui-equal-colhidden ";

                    // Each data COL records its 0-based frozen index, the width and the alignment
                    // lower-cased from the enum name, plus the letter attributes below taken from
                    // the column definition. T, L and G are written only when their source strings
                    // are non-empty, and P and Q only when their flags are true.
                    // IsControlValidDecimal is always written, as either true or false.
                    output.Write("<COL index=\"" + colIndex.ToString() + "\" " + flag + "  class='" + cssHideName + "' width=\"" + col.Width.ToString() + "\" align=\"" + col.HorizontalAlign.ToString().ToLower() + "\" style=\"OVERFLOW:hidden;TEXT-OVERFLOW:ellipsis;\"");
                    output.Write(" A=\"" + col.ColumnName + "\"");
                    // The B attribute holds the column's DataType string after TypeConvert2
                    // converts it, written without quotes.
                    output.Write(" B=" + TypeConvert2(col.DataType).ToString());
                    output.Write(" C=\"" + col.Scale.ToString() + "\"");
                    if (col.Format.Length != 0)
                    {
                        output.Write(" T=\"" + col.Format + "\"");
                    }
                    if (col.FormatFunction.Length != 0)
                    {
                        output.Write(" L=\"" + col.FormatFunction + "\"");
                    }
                    if (col.NullText != null && col.NullText.Length != 0)
                    {
                        output.Write(" G=\"" + col.NullText + "\"");
                    }

                    if (col.AllowTotal)
                    {
                        output.Write(" P=true");
                    }
                    if (col.MonetaryAmountInWords)
                    {
                        output.Write(" Q=true");
                    }
                    if (col.IsControlValidDecimal)
                    {
                        output.Write(" IsControlValidDecimal= true ");
                    }
                    else
                    {
                        output.Write(" IsControlValidDecimal= false ");
                    }
                    if (!string.IsNullOrEmpty(col.AttachmentType))
                    {
                        output.Write(" attachmentType= \"" + col.AttachmentType + "\"");
                    }
                    colIndex++;
                    output.Write(" />");
                }
            }
            output.Write("</COLGROUP>");
            // The total row uses the grid's RowHeight and the frozen-total row style for its
            // height and class.
            output.Write("<TR HEIGHT=\"" + this.RowHeight.ToString() + "\" class=\"" + FrozenTotalRowStyleName + "\">");
            // With both header columns visible, one TD spans both so the label lines up with the
            // two leading COLs. With only one visible, a single TD is written. With neither, no
            // label cell is written and the row starts directly with the column cells.
            if (RowHeaderVisible && SelectColumnVisible)
            {
                output.Write("<TD colspan='2' class=\"" + RowHeaderCellStyleName + "\"><" + TDChildTag + ">" + SR.GetString("Total") + "</" + TDChildTag + "></TD>");
            }
            else if (SelectColumnVisible || RowHeaderVisible)
            {
                output.Write("<TD class=\"" + RowHeaderCellStyleName + "\" style=\"text-align:center;overflow:inherit;\"><" + TDChildTag + ">" + SR.GetString("Total") + "</" + TDChildTag + "></TD>");
            }
            if (listColumns != null && listColumns.Count > 0)
            {
                foreach (SmartGridColumn col in listColumns)
                {
                    // Like the COL loop above, this loop skips hidden columns during an Excel
                    // export, so the number of TDs matches the number of COLs.
                    if (IsExport2Excel && !col.Visible)
                    {
                        continue;
                    }
                    // Placeholder cells hold only a non-breaking space, so the row keeps its
                    // height even though no value is written here.
                    output.Write("<TD class=\"" + TDVisibleCls(col.Visible) + FrozenTotalCellStyleName + " frozenCellBgColor \" ><" + TDChildTag + ">&nbsp;</" + TDChildTag + "></TD>");
                }
            }
            output.Write("</TR>");
            output.Write("</table>");
        }
        /// <summary>
        /// 输出html
        /// </summary>
        /// <param name="output"></param>
        private void RenderContentHtml(HtmlTextWriter output)
        {
            SmartGridColumnCollection listColumns = Columns;
            output.Write("<table name=\"tablecontenttop\" style=\"width:0px;height:1px; table-layout: fixed;\" cellspacing=\"0\" cellpadding=\"0\"  class=\"fixstyle\">");
            output.Write("<colgroup>");
            // colIndex is incremented before RenderContentColHtml is called, so content columns
            // are numbered from 1. The frozen table numbers its COLs from 0. Hidden columns are
            // skipped in an Excel export and do not take a number.
            int colIndex = 0;
            foreach (SmartGridColumn col in listColumns)
            {
                if (IsExport2Excel && !col.Visible)
                {
                    continue;
                }
                colIndex++;
                RenderContentColHtml(output, col, colIndex,false);
            }
            output.Write("</colgroup>");
            output.Write("<tbody>");
            // In quick page mode, one disabled placeholder row marked rowNo=0 is written ahead of
            // any data rows. It has one TD per column that is not skipped, and hidden columns get
            // the hidden CSS class.
            if (EnableQuickPageMode && isRenderDefaultRow)
            {
                output.Write("<tr  HEIGHT=\"" + RowHeight.ToString() + "\" class=\"" + RowStyleName + "\" rowNo=0>");
                foreach (SmartGridColumn col in listColumns)
                {
                    if (IsExport2Excel && !col.Visible)
                    {
                        continue;
                    }
                    string cssHideName = col.Visible ? "" : " ui-equal-colhidden ";
                    output.Write("<TD class=\"" + DisabledCellStyleName + " " + cssHideName + "\"><" + TDChildTag + ">&nbsp;</" + TDChildTag + "></TD>");
                }
                output.Write("</tr>");
            }
            // When DataSource is non-null, pagedDataSource must already exist, for example from
            // CreatePagedDataSource2, because its Count is read here.
            if (this.DataSource != null && pagedDataSource.Count > 0)
            {
                // For an editable grid bound to an IDataReader, the reader's field names are
                // collected from GetSchemaTable's ColumnName values before rendering. DRXml is
                // also reset to an empty data document for the row renderer to use.
                if (!this.ReadOnly && this.DataSource is IDataReader)
                {
                    DRFields = new ArrayList();//IDataReader取值错误问题处理
                    IDataReader reader = (IDataReader)dataSource;
                    DataTable schemaTable = reader.GetSchemaTable();
                    foreach (DataRow myField in schemaTable.Rows)
                    {
                        DRFields.Add(myField["ColumnName"].ToString());//获取IDataReader字段
                    }
                    DRXml = new XmlDocument();
                    DRXml.LoadXml("<?xml version='1.0' ?><data/>");
                }
                // BindData enumerates pagedDataSource and calls RenderContentRowHtml once per
                // item.
                BindData(output, new DataBindDelegate(RenderContentRowHtml));

            }
            // 当没有动态数据则Render一个空的Table
            else if (isRenderDefaultRow)
            {
                // With no data rows, one default row is rendered from RowXml. It gets row index -1
                // when the grid is read-only and 0 otherwise.
                RenderContentRowHtml(output, RowXml, ReadOnly ? -1 : 0, null, null);
            }
            output.Write("</tbody>");

            output.Write("</table>");
        }

        /// <summary>
        /// Builds pagedDataSource only while it is still null, so later calls reuse the first one.
        /// A source that is not an ICollection is rejected when normal paging is on and custom
        /// paging is off. A current page index outside 0 to PageCount-1 is rejected when paging is
        /// on.
        /// </summary>
        private void CreatePagedDataSource2()
        {
            if (pagedDataSource == null)
            {
                pagedDataSource = CreatePagedDataSource();

                IEnumerable dataSource = DataSourceHelper.GetResolvedDataSource(DataSource, DataMember);
                if (dataSource != null)
                {
                    ICollection dataSourceAsCollection = dataSource as ICollection;
                    // Only a non-collection source with paging enabled and custom paging disabled
                    // reaches this throw. Non-collection sources are accepted when paging is off
                    // or custom paging is on.
                    if (dataSourceAsCollection == null && pagedDataSource.IsPagingEnabled && !pagedDataSource.IsCustomPagingEnabled)
                    {
                        throw new System.Web.HttpException(SR.GetString("Missing_VirtualItemCount"));
                    }

                    pagedDataSource.DataSource = dataSource;

                    if (pagedDataSource.IsPagingEnabled && (pagedDataSource.CurrentPageIndex < 0 || !(pagedDataSource.CurrentPageIndex < pagedDataSource.PageCount)))
                    {
                        throw new System.Web.HttpException(SR.GetString("Invalid_CurrentPageIndex"));
                    }
                }
                // Unless load-on-demand is enabled, the page count is kept in ViewState. It holds
                // the paged count when paging is on, 1 for an unpaged source and 0 when no data
                // source resolves.
                if (!this.AllowLoadOnDemand)
                {
                    if (dataSource != null)
                    {
                        if (pagedDataSource.IsPagingEnabled)
                        {
                            this.ViewState["PageCount"] = pagedDataSource.PageCount;
                        }
                        else
                        {
                            this.ViewState["PageCount"] = 1;
                        }
                    }
                    else
                    {
                        this.ViewState["PageCount"] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Renders each item with the next item passed as lookahead, holding every item back by one
        /// step. With three items the calls are (item0, 0, item1), (item1, 1, item2) and (item2, 2,
        /// null), so only the last item gets a null lookahead.
        /// </summary>
        private void BindData(HtmlTextWriter output, DataBindDelegate rDataBinder)
        {
            IEnumerator enumerator = pagedDataSource.GetEnumerator();
            string[] arDataKeys = null;
            // DataKeyField is trimmed and split on commas, and the parts themselves are not
            // trimmed. For example, "Id,Code" gives ["Id","Code"], while "Id, Code" gives ["Id","
            // Code"].
            if (DataKeyField.Trim().Length != 0)
            {
                arDataKeys = DataKeyField.Trim().Split(',');
            }

            int index = -1;
            object data = null;
            object preData = null;

            while (enumerator.MoveNext())
            {
                data = enumerator.Current;
                // A null item is not rendered, but index still advances past it. For items (a,
                // null, c), the calls are (a, 0, null) and (c, 2, null).
                if (preData != null)
                {
                    rDataBinder(output, preData, index, arDataKeys, data);
                }
                // 将f1>fn的prefield数据输出至前面的row
                preData = data;
                index++;
            }
            if (preData != null)
            {
                rDataBinder(output, preData, index, arDataKeys, null);
            }
        }

        /// <summary>
        /// Only columns whose DataType is "System.DateTime" are reformatted, and only when the text
        /// parses as a date. Empty text, a null column or unparseable text is returned unchanged.
        /// </summary>
        public string GetFormatDatetime(string val, SmartGridColumn col)
        {
            if (val == string.Empty || col == null) return val;
            if (col.DataType == "System.DateTime")
            {
                DateTime t = DateTime.MinValue;
                if (DateTime.TryParse(val, out t))
                {
                    // A missing or blank Format falls back to "yyyy-MM-dd", so "2020/3/5 10:00"
                    // becomes "2020-03-05".
                    if (col.Format == null || col.Format.Trim() == string.Empty)
                    {
                        val = t.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        try
                        {
                            val = t.ToString(col.Format);
                        }
                        catch (Exception ex)
                        {
                            //暂先只用try抓异常，做简单处理
                            throw ex;
                        }
                    }
                }
            }
            return val;
        }
        /// <summary>
        /// 判断是否是数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        protected bool regex(string str)
        {
            bool flag = true;
            Regex chineseCharRegex = new Regex(@"[\u4e00-\u9fa5]");
            if (chineseCharRegex.IsMatch(str))
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Formats text by the column's DataType. Decimal and Double columns are rounded to
        /// col.Scale, DateTime columns go through GetFormatDatetime, and any other type is returned
        /// unchanged.
        /// </summary>
        private string GetFormatCellText(string val, SmartGridColumn col)
        {
            if (val == string.Empty) return val;
            // The column must be non-null here, because its DataType is read without a null check.
            if (col.DataType == "System.Decimal" || col.DataType == "System.Double")
            {
                // Only text with no character in that range reaches decimal.Parse, and text that
                // fails the range check is returned as is.
                if (regex(val))
                {
                    decimal d = decimal.Parse(val);
                    // Midpoint values round away from zero, so with Scale 2, "2.345" becomes 2.35
                    // and "-2.345" becomes -2.35.
                    d = decimal.Round(d, col.Scale, MidpointRounding.AwayFromZero);
                    if (d == 0 || col.Scale >= 0)
                    {
                        // A fresh NumberFormatInfo is used instead of the current culture, so the
                        // decimal separator written out is always ".".
                        System.Globalization.NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
                        numberFormatInfo.NumberDecimalDigits = col.Scale;
                        val = d.ToString(numberFormatInfo);
                    }
                }
                else
                {
                    val = val.ToString();
                }
            }
            else if (col.DataType == "System.DateTime")
            {
                val = GetFormatDatetime(val, col);
            }
            return val;
        }

        /// <summary>
        /// Reads one field from a row object and returns it as a string, or an empty string when
        /// the row or the field value is null. Any exception that escapes is rethrown with ":" and
        /// the field name appended to its message.
        /// </summary>
        private string GetRenderCellText(object dataR, string dataField)
        {
            string renderText = string.Empty;
            try
            {
                if (dataR != null)
                {
                    // For an XmlElement row, the field is an attribute of that name, and a missing
                    // attribute gives an empty string.
                    if (dataR is XmlElement)
                    {
                        XmlElement xE = dataR as XmlElement;
                        XmlAttribute xA = xE.Attributes[dataField];
                        if (xA != null)
                        {
                            renderText = xA.Value;
                        }
                    }
                    else if (dataR is DbDataRecord)
                    {
                        DbDataRecord ddr = dataR as DbDataRecord;
                        object objV = null;
                        try
                        {
                            // An unknown field name on a data record is swallowed and treated as
                            // null, and DBNull values also give an empty string.
                            objV = ddr[dataField];
                        }
                        catch (Exception)
                        {
                        }
                        if (objV != null && !(objV is DBNull))
                        {
                            renderText = objV.ToString();
                        }
                    }
                    else if (dataR is DataRowView)
                    {
                        DataRowView drv = dataR as DataRowView;
                        object objV = null;
                        try
                        {
                            // On a DataRowView a failed lookup is swallowed the same way. DBNull
                            // is not filtered out here, but its ToString returns an empty string.
                            objV = drv[dataField];
                        }
                        catch (Exception)
                        {
                        }
                        if (objV != null)
                        {
                            renderText = objV.ToString();
                        }
                    }
                    else
                    {
                        // Any other row type goes through DataBinder.Eval. A failure there is not
                        // swallowed and reaches the outer catch, which adds the field name to the
                        // message.
                        object objV = DataBinder.Eval(dataR, dataField);
                        if (objV != null)
                        {
                            renderText = objV.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + ":" + dataField);
            }
            return renderText;
        }
        /// <summary>
        /// 返回的最后一级格式的颜色。cellColor-》rowColor-》colColor没有则为空
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colName">列名</param>
        /// <returns></returns>
        public String GetLastCellColor(int rowIndex, string colName)
        {
            // Each step returns as soon as it finds a non-null color, so a cell color overrides a
            // row color, and a row color overrides a column color.
            string color = null;
            color = this.getCellColor(rowIndex, colName);
            if (color != null) return color;
            color = this.getRowColor(rowIndex);
            if (color != null) return color;
            color = this.getColumnColor(colName);
            if (color != null) return color;
            return color;
        }

        /// <summary>
        /// 设置单元格错误信息
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colName">列名</param>
        /// <param name="error">错误信息</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void setCellError(int rowIndex, string colName, string error)
        {
            // Appending string.Empty turns a null error into "". Unlike the color setters, this
            // setter always stores the value and never removes the key.
            error = error + string.Empty;
            // Per-row state lives in htRows under the boxed int row index. Each row maps to its
            // own Hashtable whose keys are "colName.suffix" strings or fixed names such as
            // "RowColor".
            string keyName = colName + ".error";
            Hashtable rowhtable = null;
            if (htRows.ContainsKey(rowIndex))
            {

                rowhtable = (Hashtable)htRows[rowIndex];
                rowhtable[keyName] = error;
            }
            else
            {
                rowhtable = new Hashtable();
                rowhtable[keyName] = error;
                htRows[rowIndex] = rowhtable;
            }
        }

        /// <summary>
        /// 设置单元格样色信息
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colName">列名</param>
        /// <param name="color">css样式名，用于替代background-color。ui-error, ui-info, ui-active。可自定义css添加扩展样式</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void setCellColor(int rowIndex, string colName, string color)
        {
            // A null or empty color removes an existing entry, and it never creates a row table
            // just to record nothing.
            string keyName = colName + ".color";
            Hashtable rowhtable = null;

            if (htRows.ContainsKey(rowIndex))
            {
                rowhtable = (Hashtable)htRows[rowIndex];
                if (rowhtable.ContainsKey(keyName))
                {
                    if (string.IsNullOrEmpty(color))
                    {
                        rowhtable.Remove(keyName);
                    }
                    else
                    {
                        rowhtable[keyName] = color;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(color)) return;
                    rowhtable.Add(keyName, color);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(color)) return;
                rowhtable = new Hashtable();
                rowhtable.Add(keyName, color);
                htRows[rowIndex] = rowhtable;
            }
        }
        /// <summary>
        /// 返回单独某行某列格式的颜色
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colName">列名</param>
        /// <returns></returns>
        public String getCellColor(int rowIndex, string colName)
        {
            string keyName = colName + ".color";
            if (!htRows.ContainsKey(rowIndex)) return null;
            Hashtable rowhtable = (Hashtable)htRows[rowIndex];
            if (!rowhtable.ContainsKey(keyName))
            {
                return null;
            }
            else
                return rowhtable[keyName].ToString();
        }
        /// <summary>
        /// 设置行样色信息
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="color">css样式名，用于替代background-color。ui-error, ui-info, ui-active。可自定义css添加扩展样式</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void setRowColor(int rowIndex, string color)
        {
            setRowControlInfo(rowIndex, "RowColor", color);
        }
        /// <summary>
        /// 设置行是否可选中
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="enable">true 可以选中 false 不可以选中</param>

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void setRowEnableSelect(int rowIndex, bool enable)
        {
            // The flag is stored as the string "True" or "False", which getRowEnableSelect reads
            // back with Boolean.Parse.
            setRowControlInfo(rowIndex, "RowEnableSelect", enable.ToString());
        }
        public bool getRowEnableSelect(int rowIndex)
        {
            object val = getRowControlInfo(rowIndex, "RowEnableSelect");
            // A row with no stored setting counts as selectable.
            if (val == null) return true;
            return Boolean.Parse(val.ToString());
        }
        /// <summary>
        /// Shared set-or-remove logic for row-level keys. A non-empty value is stored under keyName
        /// in the row's table, and a null or empty value removes the key. No row table is created
        /// for an empty value.
        /// </summary>
        private void setRowControlInfo(int rowIndex, object keyName, string value)
        {
            Hashtable rowhtable = null;
            if (htRows.ContainsKey(rowIndex))
            {

                rowhtable = (Hashtable)htRows[rowIndex];
                if (rowhtable.ContainsKey(keyName))
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        rowhtable.Remove(keyName);
                    }
                    else
                    {
                        rowhtable[keyName] = value;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(value)) return;
                    rowhtable[keyName] = value;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(value)) return;
                rowhtable = new Hashtable();
                rowhtable[keyName] = value;
                htRows[rowIndex] = rowhtable;
            }
        }
        /// <summary>
        /// 返回rowIndex行格式的颜色
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <returns></returns>
        public string getRowColor(int rowIndex)
        {
            object val = getRowControlInfo(rowIndex, "RowColor");
            if (val == null) return null;
            return val.ToString();
        }
        /// <summary>
        /// Returns null when the row has no table or the key is absent, so callers treat null as
        /// "not set".
        /// </summary>
        private object getRowControlInfo(int rowIndex, object keyName)
        {
            if (!htRows.ContainsKey(rowIndex)) return null;
            Hashtable rowhtable = (Hashtable)htRows[rowIndex];
            if (!rowhtable.ContainsKey(keyName))
            {
                return null;
            }
            else
                return rowhtable[keyName];
        }


        /// <summary>
        /// 设置列颜色信息
        /// </summary>
        /// <param name="colName">列名</param>
        /// <param name="color">css样式名，用于替代background-color。ui-error, ui-info, ui-active。可自定义css添加扩展样式</param>
        public void setColumnColor(string colName, string color)
        {
            // Column colors do not depend on a row. They are kept under the string key "Col" in
            // htRows, which holds a "ColumnColor" table mapping column names to colors. This
            // cannot collide with the int row-index keys.
            string keyName = "ColumnColor";
            Hashtable ColorHt = null;
            // The "Col" table is created before the empty-color check, so even a call that clears
            // a color leaves an empty "Col" entry behind.
            if (!htRows.ContainsKey("Col")) htRows.Add("Col", new Hashtable());
            if (((Hashtable)htRows["Col"]).ContainsKey(keyName))
            {
                ColorHt = (Hashtable)((Hashtable)htRows["Col"])[keyName];
                if (ColorHt.ContainsKey(colName))
                {
                    if (string.IsNullOrEmpty(color))
                    {
                        ColorHt.Remove(colName);
                    }
                    else
                    {
                        ColorHt[colName] = color;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(color)) return;
                    ColorHt[colName] = color;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(color)) return;
                ColorHt = new Hashtable();
                ColorHt[colName] = color;
                ((Hashtable)htRows["Col"])[keyName] = ColorHt;
            }
        }
        /// <summary>
        /// 返回colName列格式的颜色
        /// </summary>
        /// <param name="colName">列名</param>
        /// <returns></returns>
        public String getColumnColor(string colName)
        {
            string keyName = "ColumnColor";
            // Returns null when there is no "Col" table, no "ColumnColor" table, or no entry for
            // this column.
            if (!htRows.ContainsKey("Col") || !((Hashtable)htRows["Col"]).ContainsKey(keyName)) return null;
            Hashtable ColorHt = (Hashtable)((Hashtable)htRows["Col"])[keyName];
            if (!ColorHt.ContainsKey(colName))
            {
                return null;
            }
            else
                return ColorHt[colName] == null ? null : ColorHt[colName].ToString();
        }



        /// <summary>
        /// 设置单元格是否可为空
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colName">列名</param>
        /// <param name="AllowNull">true可为空false不可为空</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void setCellAllowNull(int rowIndex, string colName, bool? AllowNull)
        {
            //判断空值时应该调用getCellAllowNull
            string keyName = colName + ".allowNull";
            // Null clears the per-cell setting, and true or false is stored as a boxed bool under
            // "colName.allowNull".
            Hashtable rowhtable = null;

            if (htRows.ContainsKey(rowIndex))
            {
                rowhtable = (Hashtable)htRows[rowIndex];
                if (rowhtable.ContainsKey(keyName))
                {
                    if (!AllowNull.HasValue)
                    {
                        rowhtable.Remove(keyName);
                    }
                    else
                    {
                        rowhtable[keyName] = AllowNull;
                    }
                }
                else
                {
                    if (!AllowNull.HasValue) return;
                    rowhtable[keyName] = AllowNull;
                }
            }
            else
            {
                if (!AllowNull.HasValue) return;
                rowhtable = new Hashtable();
                rowhtable[keyName] = AllowNull;
                htRows[rowIndex] = rowhtable;
            }
        }

        /// <summary>
        /// 查询单元格是否可为空
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colName">列名</param>
        public bool? getCellAllowNull(int rowIndex, string colName)
        {
            string keyName = colName + ".allowNull";
            // A null result means no per-cell setting exists for this row and column, which is
            // distinct from an explicit false.
            if (!htRows.ContainsKey(rowIndex)) return null;
            Hashtable rowhtable = (Hashtable)htRows[rowIndex];
            if (!rowhtable.ContainsKey(keyName))
            {
                return null;
            }
            else
                return (bool?)rowhtable[keyName];
        }

        /// <summary>
        /// 设置行是否可用
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="Enabled">true可用false不可用</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void setRowEnable(int rowIndex, bool? Enabled)
        {
            // The value is stored as "True" or "False" through setRowControlInfo, so passing null
            // removes any existing row setting.
            string value = string.Empty;
            if (Enabled.HasValue)
                value = Enabled.Value.ToString();
            else
                value = null;
            setRowControlInfo(rowIndex, "rowEnable", value);
        }

        /// <summary>
        /// 查询行是否可用
        /// </summary>
        /// <param name="rowIndex">行号</param>

        public bool? getRowEnable(int rowIndex)
        {
            bool? vb = new bool?();
            object vObject = getRowControlInfo(rowIndex, "rowEnable");
            if (vObject != null)
            {
                // Only the exact string "True" gives true, and any other stored string gives
                // false. A missing entry leaves the result null.
                if (vObject.ToString() == bool.TrueString)
                    vb = true;
                else
                    vb = false;
            }
            return vb;
        }
        /// <summary>
        /// 查询行格式是否可用
        /// </summary>
        /// <param name="rowIndex">行号</param>
        public string getRowEnableString(int rowIndex)
        {
            // Returns the raw stored string, which is "True", "False" or null, without converting
            // it to a bool.
            object vObject = getRowControlInfo(rowIndex, "rowEnable");
            if (vObject != null)
            {
                return vObject.ToString();
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// 设置单元格是否可用
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colName">列名</param>
        /// <param name="Enabled">true可用false不可用</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void setEnableCell(int rowIndex, string colName, bool? Enabled)
        {
            // Delegates to setCellEnable. Because of overload resolution, a call with a plain bool
            // argument picks the non-nullable setEnableCell overload instead of this one.
            setCellEnable(rowIndex, colName, Enabled);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void setCellEnable(int rowIndex, string colName, bool? Enabled)
        {
            // Uses the same "colName.enabled" key that getEnableCell reads, with null removing the
            // entry and true or false storing a boxed bool.
            string keyName = colName + ".enabled";
            Hashtable rowhtable = null;
            if (htRows.ContainsKey(rowIndex))
            {
                rowhtable = (Hashtable)htRows[rowIndex];
                if (rowhtable.ContainsKey(keyName))
                {
                    if (!Enabled.HasValue)
                    {
                        rowhtable.Remove(keyName);
                    }
                    else
                    {
                        rowhtable[keyName] = Enabled;
                    }
                }
                else
                {
                    if (!Enabled.HasValue) return;
                    rowhtable[keyName] = Enabled;
                }
            }
            else
            {
                if (!Enabled.HasValue) return;
                rowhtable = new Hashtable();
                rowhtable[keyName] = Enabled;
                htRows[rowIndex] = rowhtable;
            }
        }

        /// <summary>
        /// 设置单元格是否可用
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colName">列名</param>
        /// <param name="Enabled">true可用false不可用</param>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void setEnableCell(int rowIndex, string colName, bool Enabled)
        {
            // This overload reuses colName as the key holder and always stores the flag, both when
            // the key exists and when it does not. It never removes an entry.
            colName = colName + ".enabled";
            Hashtable rowhtable = null;
            if (htRows.ContainsKey(rowIndex))
            {

                rowhtable = (Hashtable)htRows[rowIndex];
                if (rowhtable.ContainsKey(colName))
                {
                    rowhtable[colName] = Enabled;

                }
                else
                {
                    rowhtable[colName] = Enabled;
                }
            }
            else
            {
                rowhtable = new Hashtable();
                rowhtable[colName] = Enabled;
                htRows[rowIndex] = rowhtable;
            }
        }

        /// <summary>
        /// 查询单元格是否可用
        /// </summary>
        /// <param name="rowIndex">行号</param>
        /// <param name="colName">列名</param>
        public bool? getEnableCell(int rowIndex, string colName)
        {
            // Reads the ".enabled" key written by both setCellEnable and the bool overload of
            // setEnableCell. It returns null when the row or the key has no entry.
            if (!htRows.ContainsKey(rowIndex)) return null;
            Hashtable rowhtable = (Hashtable)htRows[rowIndex];
            colName = colName + ".enabled";
            if (!rowhtable.ContainsKey(colName))
            {
                return null;
            }
            else
                return (bool?)rowhtable[colName];
        }

    }
}
