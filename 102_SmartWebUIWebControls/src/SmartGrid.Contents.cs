/*
 * Renders the grid control's HTML as nested divs laid out as a CSS table: an optional top pager, a
 * header row, a body row, then (outside design mode) a scrollbar, status bar, bottom pager and the
 * client-side templates, editors and data. The header and body rows each have an optional frozen
 * left cell (row numbers, select column, frozen columns) beside a scrolling cell.
 * RenderFrozenHeadHtml sums the frozen widths into the shared frozenHeadWidth field, and
 * RenderContents then reads that field to offset the scrolling header, so the frozen head must be
 * rendered first. Helpers build empty filler rows, and several properties copy their values into
 * Attributes so they reach the rendered element.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Xml;
using System.Text;
using System.Security;
using System.Security.Permissions;
using System.Data.SqlClient;
using Lanmeria.EAP.TSystem.Web;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
namespace Smart.Web.UI.WebControls
{
	public partial class SmartGrid : WebControl, IPostBackDataHandler
	{
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Runs before any markup is written, ahead of the pager, content and PageCount calls
            // below.
            CreatePagedDataSource2();
            writer.Write("<div class='ui-equal' style='display:inline-block;width:100%;height:100%;right:0px;border-collapse:separate;'>");
            // The top pager is written when a pager handler is attached or paging is on, and the
            // position is Top or TopAndBottom. The bottom pager further down uses the same test
            // with Bottom.
            if ((OnRenderingPager != null || AllowPaging) && (PagerPosition == PagerPosition.Top || PagerPosition == PagerPosition.TopAndBottom))
            {
                // The pager row is one unit taller than PagerHeight and keeps its unit type. For
                // example, 30px becomes 31px.
                writer.Write("<div class='ui-equal-row' style='height:" + new Unit(PagerHeight.Value + 1, PagerHeight.Type).ToString() + ";' id=\"" + base.ClientID + "_Pager\">");
                writer.Write("<div>");
                RenderPagerHtml(writer, true);
                writer.Write("</div>");
                writer.Write("</div>");
            }
            writer.Write("<div class='ui-equal-row'>");
            // The frozen corner is rendered here, before the margin code below.
            // RenderFrozenHeadHtml resets frozenHeadWidth and fills it in.
            if (HasFrozenCols())
            {
                writer.Write("<div class='Frozen ui-equal-td' style='position:relative;'>");
                writer.Write("<SPAN id=\"" + base.ClientID + "_corner\">");
                RenderFrozenHeadHtml(writer);
                writer.Write("</SPAN>");
                writer.Write("</div>");
            }
            string headMargin = string.Empty;
            string spanMargin = string.Empty;
            // With frozenHeadWidth 115, the header cell gets " margin-left:-115px;" and the inner
            // _Head span gets " margin-left:115px;". The cell is pulled left under the frozen
            // corner and its content is pushed back out.
            if (frozenHeadWidth != 0)
            {
                headMargin = string.Format(" margin-left:{0}", "-" + frozenHeadWidth.ToString() + "px;");
                spanMargin = string.Format(" margin-left:{0}", frozenHeadWidth.ToString() + "px;");
            }
            writer.Write("<div class='ui-equal-td ui-equal-content ui-equal-headercontent' style='" + headMargin + "'>");
            writer.Write("<span id=\"" + base.ClientID + "_Head\" style=\"" + spanMargin + "OVERFLOW: hidden;display:block; position:static;\">");
            RenderHeadHtml(writer);
            writer.Write("</span>");
            // In quick page mode the header content cell is closed here, and the _headright span
            // goes into its own 18px cell pinned to the right. Otherwise the span stays inside the
            // header cell. The two closing divs below balance both cases.
            if (EnableQuickPageMode)
            {
                writer.Write("</div>");
                writer.Write("<div class='ui-equal-td' style='width:18px; position: absolute;right: 0;top: 0;background-color: #fff;'>");
            }
            writer.Write("<span id=\"" + base.ClientID + "_headright\" class=\"rowHeaderCellStyle\" style=\"display:" + (EnableQuickPageMode ? "inline-block" : "none") + ";height:30px;padding:0px 8px 0px 8px; \">");
            writer.Write("<span/></SPAN>");
            writer.Write("</div>");
            writer.Write("</div>");
            writer.Write("<div class='ui-equal-row' style='overflow:hidden;'>");
            if (HasFrozenCols())
            {
                writer.Write("<div class='Frozen ui-equal-td' style='position:relative; overflow:visible' >");
                writer.Write("<div id=\"" + base.ClientID + "_PHead\" style=\"OVERFLOW: hidden; position:relative;border:0;BACKGROUND-COLOR: white\">");
                RenderFrozenContentHtml(writer);
                // When the total row is shown, _EmptyHeader gets a bottom margin of one RowHeight.
                // This leaves room under the frozen rows for _PSum, which is positioned absolutely
                // at bottom 0 of this cell.
                writer.Write("<div id = \"" + base.ClientID + "_EmptyHeader\" RowHeight=\"" + RowHeight.ToString() + "\" style=\"border:0;"
                    + (TotalRowVisible ? "margin-bottom:" + RowHeight.ToString() + ";" : string.Empty) + "\">");
                if (TotalRowVisible)
                {
                    writer.Write("<div id=\"" + base.ClientID + "_PSumCopy\" style=\"OVERFLOW: hidden; width:auto;height:" + RowHeight.ToString() + ";position:static;bottom:0px; border:0;\">");
                    writer.Write("</div>");
                }
                writer.Write("</div>");
                writer.Write("</div>");
                if (TotalRowVisible)
                {
                    writer.Write("<div id=\"" + base.ClientID + "_PSum\" style=\"OVERFLOW: hidden; width:auto;position:absolute;bottom:0px; border:0;\">");
                    RenderFrozenTotalHtml(writer);
                    writer.Write("</div>");
                }
                writer.Write("<span id=\"" + base.ClientID + "_TotalLeft\" class=\"rowHeaderCellStyle\" style=\"display:none; position:static;border:0;font-size:1pt;\" >");
                writer.Write("</span>");
                writer.Write("</div>");
            }
            writer.Write("<div class='ui-equal-td ui-equal-content' style='position:static;'>");
            writer.Write("<div style='width:100%;height:100%;position: static;box-sizing:border-box;background-color:#fff;'>");
            writer.Write("<div style='width:100%;height:100%;position: relative; '>");
            // Quick page mode always shows a vertical scrollbar on the content. Without it, both
            // axes scroll only when needed.
            writer.Write("<div id=\"" + base.ClientID + "_Content\"  class='ui-grid-content' style=\"background-color:#fff;position:static;border:0;"
                + (EnableQuickPageMode ? "overflow-y:scroll;overflow-x:auto;" : "overflow:auto;") + "\">");
            RenderContentHtml(writer);
            RenderColumnControlXML(writer);
            writer.Write("<div id=\"" + base.ClientID + "_EmptyDiv\"  RowHeight=\"" + RowHeight.ToString() + "\">");
            writer.Write("</div>");
            // Called with true every time, whether or not the total row is visible. The visible
            // sum row below picks its renderer from IsExport2Excel.
            RenderContentSumHtml2Excel(writer, true);
            if (TotalRowVisible)
            {
                // The TableBorder attribute is copied onto _SumRow only when it is set on the
                // control.
                string tableBorder = Attributes["TableBorder"];
                writer.Write("<div id=\"" + base.ClientID + "_SumRow\" style=\"position:absolute;overflow: hidden; bottom:0px; border:0;\" RowHeight=\"" + RowHeight.ToString() + "\" "
                    + (tableBorder != null ? "TableBorder=\"" + tableBorder + "\"" : string.Empty) + ">");
                if (IsExport2Excel)
                    RenderContentSumHtml2Excel(writer, false);
                else
                    RenderContentSumHtml(writer);
                writer.Write("</div>");
            }
            writer.Write("</div>");
            writer.Write("</div>");
            writer.Write("</div>");
            // The remaining wrappers are closed only here. So the scrollbar, status bar, bottom
            // pager, row schemes, editors, data XML and the pageCount script are all left out in
            // design mode.
            if (Site == null || !Site.DesignMode)
            {
                writer.Write("</div>");
                if (EnableQuickPageMode)
                {
                    // The hidden image sets the scroll range of the 100px-high scrollbar div. Its
                    // height is (ScrollBarRowCount + EmptyRowCount) × RowHeight plus 40 when the
                    // total row shows. For example, (100 + 2) × 25 + 40 = 2590px.
                    int totalHeight = TotalRowVisible ? 40 : 0;
                    double rows = ScrollBarRowCount + EmptyRowCount;
                    writer.Write("<div><div style='height:100px;width:18px;position: absolute;right: 0px; overflow-x:hidden;overflow-y:scroll;' id='" + base.ClientID
                        + "_scrollBar' ScrollBarRowCount='" + ScrollBarRowCount.ToString()
                        + "'><img style='visibility:hidden;height:" + (rows * RowHeight.Value + totalHeight).ToString() + "px;width:1px;'/></div></div>");
                }
                writer.Write("</div>");
                if (StatusBarVisible)
                {
                    writer.Write("<div height=\"" + StatusBarHeight.ToString() + "\" id=\"" + base.ClientID + "_Bar\">");
                    writer.Write("<span colspan=\"" + (HasFrozenCols() ? 2 : 1).ToString() + "\">");
                    RenderStatusHtml(writer);
                    writer.Write("</span>");
                    writer.Write("</div>");
                }
                if ((OnRenderingPager != null || AllowPaging) && (PagerPosition == PagerPosition.Bottom || PagerPosition == PagerPosition.TopAndBottom))
                {
                    writer.Write("<div style='height=" + PagerHeight.ToString() + "' id=\"" + base.ClientID + "_Pager\">");
                    writer.Write("<span  colspan=\"" + (HasFrozenCols() ? 2 : 1).ToString() + "\">");
                    RenderPagerHtml(writer, false);
                    writer.Write("</span>");
                    writer.Write("</div>");
                }
                writer.Write("</div>");
                RenderRowSchemeHtml(writer);
                if (HasFrozenCols())
                {
                    RenderFrozenRowSchemeHtml(writer);
                }
                // Data XML, editors and row XML are written only for an editable grid.
                // RenderValueHtml is written in both cases.
                if (!ReadOnly)
                {
                    RenderDataXml(writer);
                    RenderEditorsHtml(writer);
                }
                if (!ReadOnly)
                {
                    RenderRowXml(writer);
                }
                RenderValueHtml(writer);
                // Sets pageCount on the client object named by ClientID. This is skipped when
                // ClientID is "_div".
                if (ClientID != "_div")
                {
                    writer.Write("<script type='text/javascript'>");
                    writer.Write(ClientID + ".pageCount=" + PageCount.ToString());
                    writer.Write("</script>");
                }
            }
        }

        /// <summary>
        /// 空白行行数
        /// </summary>
		public int EmptyRowCount
		{
			// Number of filler rows that getEmptyRowsTableHTML and getEmptyRowsHeadHTML write, and
			// that the quick page scrollbar height adds to ScrollBarRowCount.
			get { return emptyRowCount; }
			set { emptyRowCount = value; }
		}

        /// <summary>
        /// 是否显示行
        /// </summary>
		public bool IsRenderDefaultRow
		{
			get { return this.isRenderDefaultRow; }
			set { isRenderDefaultRow = value; }
		}

        #region 缩进及级别列

        /// <summary>
        /// 缩进用列名字
        /// </summary>
        public string IndentedColumn
        {
            get { return this.indentedColumn; }
            // Besides the column name, this writes the current indentedLength into Attributes. So
            // indentedLength has to be set before this property for the attribute to carry its
            // value.
            set
            {
                this.indentedColumn = value;
                Attributes["IndentedColumn"] = value;
                Attributes["indentedLength"] = "" + indentedLength;
            }
        }

        /// <summary>
        /// 级别用列名字
        /// </summary>
        public string IndentedLevelColumn
        {
            get { return this.indentedLevelColumn; }
            set
            {
                this.indentedLevelColumn = value;
                Attributes["IndentedLevelColumn"] = value;
            }
        }

        /// <summary>
        /// 缩进起始列名, 写默认为空白缩进
        /// </summary>
        public int IndentedStartIndex
        {
            get { return indentedStartIndex; }
            // The value is mirrored into Attributes["indentedStartIndex"] as text, so it is
            // rendered on the control element.
            set
            {
                indentedStartIndex = value;
                Attributes["indentedStartIndex"] = value.ToString();
            }
        }
        #endregion

        /// <summary>
        /// 生成空白行的HTML
        /// </summary>
        /// <returns></returns>
        public StringBuilder getEmptyRowsTableHTML()
        {
            // The row markup is built once and appended emptyRowCount times. With zero it yields
            // an empty table. Hidden columns are skipped, but colIndex keeps the column's index in
            // Columns, so the indexes can have gaps. For example, hiding column 1 gives 0, 2, 3.
            StringBuilder outList = new StringBuilder(1024);
            outList.Append("<table style='cellSpacing='0' cellPadding='0' border='1' class=\"smartGridEmptyStyle\">");
            StringBuilder onerow = new StringBuilder(256);
            onerow.Append("<tr class='rowStyle' height='25'>");
            for (int i = 0; i < Columns.Count; i++)
            {
                if (!Columns[i].Visible)
                {
                    continue;
                }
                // Columns with ShowAmountLine get AmountCellStyle. All other visible columns get
                // cellStyle.
                if (Columns[i].ShowAmountLine)
                {
                    onerow.Append("<td class='AmountCellStyle' colIndex='" + i.ToString() + "' width='" + Columns[i].Width.ToString() + "'><" + TDChildTag + " class='ui-equal-cell-inner ui-equal-colhidden'" + " >&nbsp;</" + TDChildTag + "></td>");
                }
                else
                {
                    onerow.Append("<td class='cellStyle' colIndex='" + i.ToString() + "' width='" + Columns[i].Width.ToString() + "'><" + TDChildTag + " class='ui-equal-cell-inner ui-equal-colhidden'" + "  >&nbsp;</" + TDChildTag + "></td>");
                }
            }
            onerow.Append("</tr>");
            for (int i = 0; i < emptyRowCount; i++)
            {
                outList.Append(onerow);
            }
            outList.Append("</table>");

            return outList;
        }

        /// <summary>
        /// DataSource的行数
        /// </summary>
        public int RowCount
        {
            // Only a DataTable data source is counted. Any other kind of data source gives 0.
            get
            {
                if (dataSource is DataTable)
                {
                    DataTable dt = (DataTable)dataSource;
                    if (dt == null)
                        return 0;
                    return dt.Rows.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// 生成空白行的左侧固定列的HTML
        /// </summary>
        /// <returns></returns>
        public string getEmptyRowsHeadHTML()
        {
            string html = "<table class=\"fixstyle\" cellSpacing='0' cellPadding='0' Rowheight=\"" + RowHeight + "\">" +
                     "<COLGROUP><COL align='center' width='35' /></COLGROUP><TBODY>";
            // Numbering starts just after the existing rows, with at least 1 as the base. With
            // RowCount 0, RowHeaderStartIndex 0 and three empty rows, the cells read 1, 2, 3. With
            // RowCount 10 they read 10, 11, 12 plus RowHeaderStartIndex.
            int rowIndex = RowCount;
            if (rowIndex < 1) rowIndex = 1;
            for (int i = 0; i < emptyRowCount; i++)
            {
                string row = (rowIndex + this.RowHeaderStartIndex + i).ToString();
                html += "<TR class='frozenRowStyle' height='25'>"
                    + "<TD class='rowHeaderCellStyle' style='COLOR: #dbdada' value='" + row + "'><" + TDChildTag + " class=\"ui-equal-cell-inner\" " 
                    + " onclick='this.parentElement.click()'" + ">" + row + "</" + TDChildTag + "></TD></TR>";
            }
            html += "</TBODY></TABLE>";
            return html;
        }

        /// <summary>
        /// 渲染左侧固定列
        /// </summary>
        /// <param name="output"></param>
        private void RenderFrozenHeadHtml(HtmlTextWriter output)
        {
            // Passes false, so hidden frozen columns stay in the output with a hidden class, and
            // no border attribute is written.
            this.RenderFrozenHeadHtml(output, false);
        }

        public string NegativeFormatColor
        {
            get
            {
                return this.negativeFormatColor;
            }
            set
            {
                this.negativeFormatColor = value;
            }
        }

        /// <summary>
        /// Writes the frozen corner table and recomputes frozenHeadWidth as the sum of the row
        /// header width, the select column width and each frozen column width. In export mode
        /// hidden frozen columns are left out of both the sum and the markup. The COL elements
        /// carry column metadata as attributes: A the column name, B TypeConvert2 of the data type,
        /// C the scale, FT the format, CT the column type.
        /// </summary>
        private void RenderFrozenHeadHtml(HtmlTextWriter output, bool forExport)
        {
            string tableBorder = Attributes["TableBorder"];

            SmartGridColumnCollection f = FrozenColumns;
            // Reset on every call so repeated renders don't add to the previous total.
            // RenderContents reads this value right after the corner is rendered.
            frozenHeadWidth = 0;

            output.Write("<TABLE cellSpacing=\"0\" cellPadding=\"0\" " + (forExport ? "border=\"1px\"" : string.Empty) + " style=\"" + (!forExport ? "BORDER-RIGHT:0px;BORDER-TOP:0px;BORDER-LEFT:0px;BORDER-BOTTOM:0px;" : string.Empty) + "TABLE-LAYOUT:fixed;HEIGHT:0px\">");

            output.Write("<COLGROUP>");
            if (RowHeaderVisible)
            {
                frozenHeadWidth += RowHeaderWidth.Value;
                output.Write("<COL width=\"" + RowHeaderWidth.ToString() + "\" align=\"center\" id=\"" + ClientID + "_RowHead\" />");
            }
            //在不加此行时，左侧固定列宽度全部位0
            if (SelectColumnVisible)
            {
                frozenHeadWidth += SelectColumnWidth.Value;
                output.Write("<COL width=\"" + SelectColumnWidth.ToString() + "\" align=\"center\" />");
            }
            if (f != null && f.Count > 0)
            {
                foreach (SmartGridColumn c in f)
                {
                    if (forExport && !c.Visible)
                    {
                        continue;
                    }
                    frozenHeadWidth += c.Width.Value;
                    // Hidden columns are not dropped outside export. They get the
                    // ui-equal-colhidden class. FT is written only for a non-empty format other
                    // than "Amount", and onColTotal only when OnColumnTotal is set.
                    output.Write("<COL "
                        + "width=\"" + c.Width.ToString() + "\"" + (c.Sizeable ? " R=true" : string.Empty) +
                            "  IsMergeColumn=\"" + c.IsMergeColumn.ToString() + "\"" +
                            (c.IsGroupColumn ? " IsGroupColumn=\"" + c.IsGroupColumn.ToString() + "\"" : string.Empty) +
                            (string.IsNullOrEmpty(c.BooleanText) ? string.Empty : " BT=\"" + c.BooleanText + "\" ") +
                            " align=\"center\" A=\"" + c.ColumnName + "\" " +
                            (c.OnColumnTotal != null ? "onColTotal=\"" + c.OnColumnTotal + "\"" : string.Empty) +
                            

                            " class=\"" + (c.Visible ? string.Empty : "ui-equal-colhidden") + "\"" +
                            " B=" + TypeConvert2(c.DataType) + " style=\"OVERFLOW:hidden;TEXT-OVERFLOW:ellipsis;\" C=\"" + c.Scale + "\" " +
                            (c.Format != string.Empty && c.Format != "Amount" ? "FT=\"" + c.Format + "\"" : string.Empty) +
                            " CT=\"" + c.ColumnType + "\"" +
                            " \"" +
                            "  IsControlValidDecimal=\"" + c.IsControlValidDecimal.ToString() + "\"" +
                            "  />");
                }
            }

            output.Write("</COLGROUP>");

            // With an extra head, each child of SmartFrozenExtraHead becomes a header row and each
            // child of that row becomes a cell. Every child must be an element, since each one is
            // cast to XmlElement.
            if (SmartFrozenExtraHead != null)
            {
                XmlNodeList rows = SmartFrozenExtraHead.ChildNodes;
                int rn = rows.Count;
                for (int i = 0; i < rn; i++)
                {
                    XmlElement row = (XmlElement)rows[i];
                    output.Write( "<TR "
                        + " class=\"" + HeaderRowStyleName + "\" HEIGHT=\"30px\" style='height:30px;' >");
                    // The row number and select cells are added only to the first row. They span
                    // CalcExtraRowCount() + 1 rows, so they cover all the extra head rows.
                    if (i == 0)
                    {
                        if (RowHeaderVisible)
                        {
                            output.Write("<TD class=\"" + RowHeaderCellStyleName + " rowHeaderCellBorder \"" 
                                + " style=\"padding-left:2px;padding-right:2px;\""
                                + " rowspan=\"" + (this.CalcExtraRowCount() + 1) + "\">" + SR.GetString("LT_No") + "</TD>");
                        }
                        if (this.SelectColumnVisible)
                        {
                            output.Write("<TD class=\"" + RowHeaderCellStyleName + " rowHeaderCellBorder \"" 
                                + " rowspan=\"" + (this.CalcExtraRowCount() + 1) + "\" onclick=\"javascript:" + this.ClientID + ".selectAll();\">" + SR.GetString("LT_SelectColumn") + "</TD>");
                        }
                    }
                    XmlNodeList cols = row.ChildNodes;
                    foreach (XmlElement col in cols)
                    {
                        // A missing or empty rowSpan or colSpan means 1. Any other value goes
                        // through int.Parse, so a non-numeric value throws.
                        XmlAttribute attr = col.Attributes["rowSpan"];
                        string attrValue;
                        int rowSpan = 1;
                        if (attr != null)
                        {
                            attrValue = attr.Value;
                            if (attrValue.Length != 0)
                            {
                                rowSpan = int.Parse(attrValue);
                            }
                        }
                        attr = col.Attributes["colSpan"];
                        int colSpan = 1;
                        if (attr != null)
                        {
                            attrValue = attr.Value;
                            if (attrValue.Length != 0)
                            {
                                colSpan = int.Parse(attrValue);
                            }
                        }
                        output.Write("<TD class=\"" + HeaderCellStyleName 
                            + "\" rowspan=\"" + rowSpan.ToString() + "\" colspan=\"" + colSpan.ToString() + "\">" + col.InnerText + "</TD>");
                    }
                    output.Write("</TR>");
                }

            }
            else
            {
                // At least one header row is written. The remaining headerRowCount - 1 rows are written as
                // empty TRs so that the rowspan of the cells in the first row has rows to cover.
                int headerRowCount = CalcExtraRowCount();
                if (headerRowCount < 1)
                {
                    headerRowCount = 1;
                }
                output.Write("<TR class=\"" + HeaderRowStyleName + "\" HEIGHT=\"30px\" style='height:30px' >");
                if (SmartFrozenExtraHead == null || SmartFrozenExtraHead.ChildNodes.Count == 0)
                {
                    if (RowHeaderVisible)
                    {
                        output.Write("<TD class=\"" + RowHeaderCellStyleName + " rowHeaderCellBorder \"" 
                            + " style=\"padding-left:2px;padding-right:2px;\""
                            + " rowspan=\"" + CalcExtraRowCount() + "\">" + SR.GetString("LT_No") + "</TD>");
                    }
                    if (this.SelectColumnVisible)
                    {
                        output.Write("<TD class=\"" + RowHeaderCellStyleName + " rowHeaderCellBorder \"" 
                            + " rowspan=\"" + CalcExtraRowCount() + "\"  onclick=\"javascript:" + this.ClientID + ".selectAll();\">" + SR.GetString("LT_SelectColumn") + "</TD>");
                    }
                }

                if (f != null && f.Count > 0)
                {
                    foreach (SmartGridColumn c in f)
                    {
                        if (forExport && !c.Visible)
                        {
                            continue;
                        }
                        // Each cell is one pixel narrower than its column, so a width of 80 gives
                        // width="79". An empty HeaderText falls back to ColumnName.
                        output.Write("<TD "
                            + " class=\"" + (c.Visible ? string.Empty : " ui-equal-colhidden ") + HeaderCellStyleName
                            + "\" rowspan=\"" + headerRowCount + "\" width=\"" + Convert.ToString(int.Parse(c.Width.Value.ToString()) - 1) + "\">" + (c.HeaderText.Length == 0 ? c.ColumnName : c.HeaderText) + "</TD>");
                    }
                }
                output.Write("</TR>");
                // With headerRowCount 3 this writes two empty rows after the first one.
                for (int i = 1; i < headerRowCount; i++)
                {
                    output.Write("<TR class=\"" + HeaderRowStyleName + "\" HEIGHT=\"30px\" style='height:30px' ></TR>");
                }
            }
            output.Write("</TABLE>");
        }

        /// <summary>
        /// 渲染固定行
        /// </summary>
        /// <param name="output"></param>
        private void RenderHeadHtml(HtmlTextWriter output)
        {
            RenderHeadHtml(output, false);
        }

        #region "visible of column"

        /// <summary>
        /// The result is either empty, an inline display:none style attribute, or the bare style
        /// fragment when includStyle is false.
        /// </summary>
        internal string TDVisible(bool visible, bool includStyle)
        {
            isHTML401 = false;
            //判断是否列需要隐藏

            if (!isHTML401.Value || visible) return string.Empty;
            else if (includStyle) return " style=\"display:none;\" ";
            else return "display:none;";
        }
        /// <summary>
        /// The class name is padded with spaces so it can be joined into an existing class list. A
        /// visible column adds nothing.
        /// </summary>
        internal string TDVisibleCls(bool visible)
        {
            if (visible) return string.Empty;
            return "  ui-equal-colhidden  ";
        }

        #endregion
    }
}
