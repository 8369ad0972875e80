/*
 * Emits three pieces of grid markup: the header table, the frozen-column body table, and a hidden
 * textarea that holds column and row metadata as XML. RenderHeadHtml writes a colgroup that
 * describes every column through attributes. It then writes either a multi-row header built from
 * SmartMultirowHeaderXml or a single header row sized by CalcExtraRowCount.
 * RenderFrozenContentHtml lays out the row-header, select and frozen columns. Its rows come from a
 * quick-page placeholder, from BindData calling RenderFrozenContentRowHtml once per data row, or
 * from a single default row. RenderColumnControlXML gives each column a short alias, c0, c1 and so
 * on, and uses those aliases to compress the per-row extension entries held in htRows.
 */
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Xml;

namespace Smart.Web.UI.WebControls
{
    public partial class SmartGrid : WebControl, IPostBackDataHandler
    {
        /// <summary>
        /// Writes the header table: a colgroup whose col elements describe each column, then the
        /// header rows inside tbody. With forExport, hidden columns are skipped entirely and the
        /// table gets a 1px border instead of BORDER:0. Note that the col loop changes column state
        /// (IsHeaderTextHtmlEncodeed, and for marked columns ExtendedProperties and Sizeable), so
        /// these changes persist after the render.
        /// </summary>
        private void RenderHeadHtml(HtmlTextWriter output, bool forExport)
        {
            SmartGridColumnCollection cols = Columns;
            int nCnt = cols.Count;

            // Maps the ID attribute of each child of the first header node to that child's
            // position, keeping the first position when an ID repeats. Only children with more
            // than one attribute are looked at. Example: children A(ID=x, two attrs), B(one attr),
            // C(ID=y, two attrs) give x→0 and y→2.
            int nOldHeaderRowCount = 0;
            System.Collections.Generic.Dictionary<string, int> hidStsrtIndex = new System.Collections.Generic.Dictionary<string, int>();
            if (SmartMultirowHeaderXml != null && SmartMultirowHeaderXml.ChildNodes.Count > 0)
            {
                nOldHeaderRowCount = SmartMultirowHeaderXml.ChildNodes[0].ChildNodes.Count;
                for (int i = 0; i < nOldHeaderRowCount; i++)
                {
                    XmlNode node = SmartMultirowHeaderXml.ChildNodes[0].ChildNodes[i];
                    if (node.Attributes.Count > 1)
                    {
                        string sId = node.Attributes["ID"].Value;
                        if (sId != null)
                        {
                            if (!hidStsrtIndex.ContainsKey(sId))
                            {
                                hidStsrtIndex.Add(sId, i);
                            }
                        }
                    }
                }
            }


            output.Write("<table name=\"tabletitle\" cellspacing=\"0\" cellpadding=\"0\" " + (forExport ? "border=\"1px\"" : string.Empty) + " style=\"width:0px;height:0px;TABLE-LAYOUT:fixed;position:static; " + (!forExport ? "BORDER:0" : string.Empty) + "\">");
            output.Write("<colgroup>");
            int index = 0;
            // Collects first-row header positions whose header cells must get the
            // ui-equal-colhidden class; the multi-row branch reads it while writing row 0.
            System.Collections.Generic.List<int> frozenIndexs = new System.Collections.Generic.List<int>();
            foreach (SmartGridColumn col in cols)
            {
                if (forExport && !col.Visible)
                    continue;
                string width = col.Width.ToString();
                string sVisible = col.Visible ? "" : " flag=\"myhidden\"   class=\"ui-equal-colhidden \"   style=\"overflow:hidden;\"";

                if (!col.Visible)
                {
                    // A hidden column is mapped to a header position in one of two ways. If the ID
                    // map is non-empty and this col's position is below the map's size, the
                    // position comes from the column's IDColumn, and nothing is added when that ID
                    // is absent. Otherwise the column's own position is used. Example: the map
                    // holds 3 IDs; a hidden col at index 1 with IDColumn y→2 adds 2, and a hidden
                    // col at index 5 adds 5.
                    if (hidStsrtIndex.Count > 0 && index < hidStsrtIndex.Count)
                    {
                        if (col.IDColumn != null)
                        {
                            if (hidStsrtIndex.ContainsKey(col.IDColumn))
                            {
                                frozenIndexs.Add(hidStsrtIndex[col.IDColumn]);
                            }
                        }
                    }
                    else
                    {
                        frozenIndexs.Add(index);
                    }
                }
                // Consumes a one-time marker prefix. The prefix is cut off ExtendedProperties, so
                // a later render no longer matches it. The column becomes non-sizeable, and its
                // col is written without the myhidden flag and hidden class even though Visible is
                // false.
                if (!col.Visible && col.ExtendedProperties.StartsWith("isFirtNotVisibleChildColumn"))
                {
                    col.ExtendedProperties = col.ExtendedProperties.Substring("isFirtNotVisibleChildColumn".Length);
                    col.Sizeable = false;
                    sVisible = " style=\"\"";
                }
                // The header text is encoded for the T attribute on every render; HeaderText itself
                // stays as set, since the header cells write it as markup.
                string headerText = HttpContext.Current.Server.HtmlEncode(col.HeaderText);
                col.IsHeaderTextHtmlEncodeed = true;
                // The col carries the column's metadata as short attributes: A holds ColumnName, T
                // the encoded header text, B the TypeConvert2 result, C the scale and CT the
                // column type. R is added only when sizeable, S only when a sort direction is set,
                // and FT only for a non-empty format other than "Amount". B, R and S are written
                // without quotes.
                output.Write("<col index=\"" + index.ToString() + "\" width=\"" + width + "\"  IsMergeColumn=\"" + col.IsMergeColumn.ToString() + "\"" + (col.IsGroupColumn ? " IsGroupColumn=\"" + col.IsGroupColumn.ToString() + "\"" : string.Empty) + (string.IsNullOrEmpty(col.BooleanText) ? string.Empty : "BT=\"" + col.BooleanText + "\" ") + " AS=\"" + col.AllowSorting.ToString() + "\" align=\"" + col.HorizontalAlign.ToString().ToLower() + "\" A=\"" + col.ColumnName + "\" T=\"" + headerText + "\" B=" + TypeConvert2(col.DataType) + (col.Sizeable ? " R=true" : string.Empty) + (col.SortDirection != SortDirection.None ? " S=" + (col.SortDirection == SortDirection.Asc ? "ASC" : "DESC") : string.Empty) + sVisible + " C=\"" + col.Scale.ToString() + "\" " + (((col.Format != string.Empty) && (col.Format != "Amount")) ? "FT=\"" + col.Format + "\"" : string.Empty) + " CT=\"" + col.ColumnType + "\"  SHCB=\"" + col.ShowHeadCheckBox.ToString() + "\"  IsControlValidDecimal=\"" + col.IsControlValidDecimal.ToString() + "\" " + (string.IsNullOrEmpty(col.AttachmentType) ? string.Empty : " AttachmentType=\"" + col.AttachmentType + "\" ") + " />");
                // Advanced only for columns actually written, so the index attribute stays a
                // gap-free 0-based count of the emitted col elements.
                index++;
            }
            output.Write("</colgroup>");

            output.Write("<tbody>");
            // Multi-row header: each child of SmartMultirowHeaderXml is a TR, and each of its
            // child elements is a TD, with optional rowSpan, colSpan, Name, parentColumnName,
            // visible and delid attributes.
            if (SmartMultirowHeaderXml != null)
            {
                #region 处理维度，计算显示的行数和列数
                System.Xml.XmlNodeList rowList = SmartMultirowHeaderXml.ChildNodes;
                int rowCount = rowList.Count;
                int colIndex = 0;
                int realIndex = 0;
                //从第2行开始，记录单元格TD的体，行号，及行标签结束时填写标签的值
                System.Collections.Generic.SortedDictionary<int, System.Collections.Generic.List<string>> holdTDInfoDic = new System.Collections.Generic.SortedDictionary<int, System.Collections.Generic.List<string>>();

                for (int r = 0; r < rowCount; r++)
                {
                    System.Xml.XmlElement rowElem = (System.Xml.XmlElement)rowList[r];
                    output.Write("<TR class=\"" + HeaderRowStyleName + "\" HEIGHT=\"30px\"  style='height:30px;' >");

                    System.Xml.XmlNodeList cellList = rowElem.ChildNodes;

                    // realIndex counts the physical TDs written so far in this row, placeholders
                    // included. colIndex counts logical columns, but only in row 0, where it is
                    // compared with frozenIndexs.
                    realIndex = 0;
                    colIndex = 0;
                    foreach (System.Xml.XmlElement cellElem in cellList)
                    {
                        //当前行有缓存单元格，则直接显示
                        while (holdTDInfoDic.ContainsKey(realIndex))
                        {
                            // Before the real cell, each position already reserved by an earlier
                            // rowspan gets its next placeholder. A queue that empties is removed,
                            // so its position becomes free for a new rowspan.
                            System.Collections.Generic.List<string> TDList = holdTDInfoDic[realIndex];
                            if (TDList.Count > 0)
                            {
                                output.Write(TDList[0]);
                                TDList.RemoveAt(0);
                                if (TDList.Count == 0)
                                    holdTDInfoDic.Remove(realIndex);
                            }
                            realIndex++;
                        }

                        //显示当前单元格
                        System.Xml.XmlAttribute attRowSpan = cellElem.Attributes["rowSpan"];
                        string attrVal = string.Empty;
                        // Spans default to 1 when the attribute is absent or empty. A non-numeric
                        // value makes int.Parse throw a FormatException.
                        int nRowSpan = 1;
                        if (attRowSpan != null)
                        {
                            attrVal = attRowSpan.Value;
                            if (attrVal.Length != 0)
                            {
                                nRowSpan = int.Parse(attrVal);
                            }
                        }
                        // The attRowSpan variable is reused here to read colSpan.
                        attRowSpan = cellElem.Attributes["colSpan"];
                        int nColSpan = 1;
                        if (attRowSpan != null)
                        {
                            attrVal = attRowSpan.Value;
                            if (attrVal.Length != 0)
                            {
                                nColSpan = int.Parse(attrVal);
                            }
                        }

                        // Name and parentColumnName are copied as mColName and mParntColName onto
                        // the real cell and onto every placeholder generated from it.
                        System.Xml.XmlAttribute attMColName = cellElem.Attributes["Name"];
                        string attrMColText = string.Empty;
                        if (attMColName != null)
                        {
                            attrMColText = attrMColText + " mColName=\"" + attMColName.Value + "\" ";
                        }
                        attMColName = cellElem.Attributes["parentColumnName"];
                        if (attMColName != null)
                        {
                            attrMColText = attrMColText + " mParntColName=\"" + attMColName.Value + "\" ";
                        }

                        string hiddenClass = " ";
                        // In row 0 a cell is hidden when its starting logical column is in
                        // frozenIndexs, and colIndex then advances by the span. Example: colSpans
                        // 1, 2, 1 start at colIndex 0, 1, 3. In later rows only visible="false"
                        // hides a cell.
                        if (r == 0)
                        {
                            if (frozenIndexs.Contains(colIndex) && r == 0)
                            {
                                hiddenClass = " ui-equal-colhidden ";
                            }
                            colIndex = colIndex + nColSpan;
                        }
                        else
                        {
                            XmlAttribute attrVisInfo = cellElem.Attributes["visible"];
                            if (attrVisInfo != null)
                            {
                                if (attrVisInfo.Value == "false")
                                {
                                    hiddenClass = " ui-equal-colhidden ";
                                }
                            }
                        }

                        string _delid = cellElem.Attributes["delid"] == null ? null : cellElem.Attributes["delid"].Value;
                        // The cell's InnerText is written into the TD as raw markup, without
                        // encoding.
                        output.Write("<TD  class=\"" + HeaderCellStyleName + " " + hiddenClass + "  \" rowspan=\"" + nRowSpan.ToString() + "\" colspan=\"" + nColSpan.ToString() + "\" " + attrMColText + " " + (string.IsNullOrEmpty(_delid) ? string.Empty : string.Format("delid=\"{0}\"", _delid)) + " noWrap>" + cellElem.InnerText + "</TD>");

                        // A rowspan of n queues n−1 display:none copies at this position, so every
                        // covered row still has a TD there. If the position is already reserved,
                        // an exception is thrown. Example: rowSpan=3 at position 2 queues two
                        // copies under key 2, and rows r+1 and r+2 each write one.
                        if (nRowSpan > 1)
                        {
                            if (holdTDInfoDic.ContainsKey(realIndex))
                            {
                                throw new System.Exception("组件异常！");
                            }
                            System.Collections.Generic.List<string> _InnerList = new System.Collections.Generic.List<string>();
                            string sTD = "<TD style=\"display:none;\" colspanhidden class=\"" + HeaderCellStyleName + "\"  colspan=\"" + nColSpan.ToString() + "\" " + attrMColText + " " + (string.IsNullOrEmpty(_delid) ? string.Empty : string.Format("delid=\"{0}\"", _delid)) + " noWrap>" + cellElem.InnerText + "</TD>";
                            for (int i = 0; i < nRowSpan - 1; i++)
                            {
                                _InnerList.Add(sTD);
                            }
                            holdTDInfoDic.Add(realIndex, _InnerList);
                        }
                        // The real cell occupies one physical position; any reserved positions
                        // directly after it are flushed next.
                        realIndex++;

                        //当前行有缓存单元格，则直接显示
                        while (holdTDInfoDic.ContainsKey(realIndex))
                        {
                            System.Collections.Generic.List<string> TDList = holdTDInfoDic[realIndex];
                            if (TDList.Count > 0)
                            {
                                output.Write(TDList[0]);
                                TDList.RemoveAt(0);
                                if (TDList.Count == 0)
                                    holdTDInfoDic.Remove(realIndex);
                            }
                            realIndex++;
                        }

                        // A colspan of n writes n−1 display:none TDs right after the real one, so
                        // each logical column keeps its own TD. When the rowspan is also above 1,
                        // each of these positions queues its own rowspan copies, and those copies
                        // use the ui-equal-colhidden class instead of display:none. Example:
                        // rowSpan=2, colSpan=3 at position 0 writes TDs at 0, 1 and 2, and queues
                        // one copy each at 0, 1 and 2 for the next row.
                        if (nColSpan > 1)
                        {
                            for (int c = 0; c < nColSpan - 1; c++)
                            {
                                output.Write("<TD  style=\"display:none;\" colspanhidden  class=\"" + HeaderCellStyleName + "\" rowspan=\"" + nRowSpan.ToString() + "\"  " + attrMColText + " " + (string.IsNullOrEmpty(_delid) ? string.Empty : string.Format("delid=\"{0}\"", _delid)) + " noWrap>" + cellElem.InnerText + "</TD>");
                                if (nRowSpan > 1)
                                {
                                    System.Collections.Generic.List<string> _InnerList = new System.Collections.Generic.List<string>();
                                    string sTD = "<TD  class=\"" + HeaderCellStyleName + " ui-equal-colhidden\"  rowspan=\"" + nRowSpan.ToString() + "\" " + attrMColText + " " + (string.IsNullOrEmpty(_delid) ? string.Empty : string.Format("delid=\"{0}\"", _delid)) + " noWrap>" + cellElem.InnerText + "</TD>";
                                    for (int i = 0; i < nRowSpan - 1; i++)
                                    {
                                        _InnerList.Add(sTD);
                                    }
                                    holdTDInfoDic.Add(realIndex, _InnerList);
                                }
                                realIndex++;

                                //当前行有缓存单元格，则直接显示
                                while (holdTDInfoDic.ContainsKey(realIndex))
                                {
                                    System.Collections.Generic.List<string> TDList = holdTDInfoDic[realIndex];
                                    if (TDList.Count > 0)
                                    {
                                        output.Write(TDList[0]);
                                        TDList.RemoveAt(0);
                                        if (TDList.Count == 0)
                                            holdTDInfoDic.Remove(realIndex);
                                    }
                                    realIndex++;
                                }
                            }
                        }
                    }

                    // Pads a row that has fewer physical TDs than grid columns with hidden filler
                    // cells. Example: nCnt=5 with realIndex=3 adds 2 fillers.
                    if (nCnt > realIndex)
                    {
                        for (int c = 0; c < nCnt - realIndex; c++)
                        {
                            output.Write("<td class=\"headerCellStyle ui-equal-colhidden\" style=\"text-align:left\"><div class=\"ui-equal-cell-inner\" >&nbsp;</nobr></div>");
                        }
                    }

                    output.Write("</TR>");
                }
                //holeTDInfoDic不为空末尾补全
                if (holdTDInfoDic.Keys.Count > 0)
                {
                    while (holdTDInfoDic.Keys.Count != 0)
                    {
                        output.Write("<tr  class='ui-equal-colhidden'>");
                        int i = 0;
                        // Emptied keys are collected and removed after the loop, because a
                        // SortedDictionary cannot be modified while it is being enumerated.
                        System.Collections.Generic.List<int> removeKeyList = new System.Collections.Generic.List<int>();
                        foreach (KeyValuePair<int, System.Collections.Generic.List<string>> item in holdTDInfoDic)
                        {
                            output.Write(item.Value[0]);
                            item.Value.RemoveAt(0);
                            if (item.Value.Count == 0)
                            {
                                removeKeyList.Add(item.Key);
                            }
                            i++;
                        }
                        foreach (int key in removeKeyList)
                        {
                            holdTDInfoDic.Remove(key);
                        }
                        if (nCnt > i)
                        {
                            for (int c = 0; c < nCnt - realIndex; c++)
                            {
                                output.Write("<td class=\"headerCellStyle\" colspanhidden style=\"display:none;text-align:left\"><div class=\"ui-equal-cell-inner\" >&nbsp;</div></td>");
                            }
                        }
                        output.Write("</tr>");
                    }
                }
                #endregion
            }
            else
            {
                // Without multi-row XML there is a single header row. Each TD spans
                // CalcExtraRowCount rows, with a minimum of 1, and the loop after it adds that
                // many minus one empty TRs of RowHeight to take up the span. Example: a count of 3
                // gives rowspan=3 plus two empty rows, and a count of 0 gives rowspan=1 with no
                // extra rows.
                int MultiHeaderRowCount = CalcExtraRowCount();
                if (MultiHeaderRowCount < 1)
                    MultiHeaderRowCount = 1;

                output.Write("<TR class=\"" + HeaderRowStyleName + "\"  HEIGHT=\"30px\"  style='height:30px;'>");
                string sStyle = HeaderCellStyleName;

                foreach (SmartGridColumn col in cols)
                {
                    if (forExport && !col.Visible)
                        continue;
                    string sBoardStyle = string.Empty;
                    string sRightBorderStyle = string.Empty;

                    // Columns whose runtime type has this exact full name get width:auto on their
                    // inner element. The comparison is by type-name string, so subclasses do not
                    // match.
                    if (col.GetType().ToString() == "Ufida.T.EAP.WebControls.Grid.CheckBoxColumn")
                    {
                        output.Write("<TD" + sBoardStyle + " rowspan=\"" + MultiHeaderRowCount.ToString() + "\" class=\" " + TDVisibleCls(col.Visible) + " e\"  " + (string.IsNullOrEmpty(col.DelID) ? string.Empty : string.Format("delid=\"{0}\"", col.DelID)) + "><" + TDChildTag + " class=\"ui-equal-cell-inner\" " + sRightBorderStyle + " style='width:auto ! important'>" + (col.ShowHeadCheckBox ? "<input type='checkbox' />" : "") + (col.HeaderText.Length == 0 ? col.ColumnName : col.HeaderText) + "</" + TDChildTag + "></TD>");
                    }
                    else if (col.ShowAmountLine && col.Visible && col.HeaderText.Length > 0)
                    {
                        output.Write("<TD rowspan=\"" + MultiHeaderRowCount.ToString() + "\" " + (string.IsNullOrEmpty(col.DelID) ? string.Empty : string.Format("delid=\"{0}\"", col.DelID)) + "><span class=\"headTitle\">" + col.HeaderText + "</span>");
                        output.Write("<div class=\"headMoney\"><span class=\"firstCol\">亿</span><span>千</span><span>百</span><span class=\"lineBlue\">十</span><span>万</span><span>千</span><span class=\"lineBlue\">百</span><span>十</span><span>元</span><span class=\"lineRed\">角</span><span class=\"lastCol\">分</span></div>");
                        output.Write("</TD>");
                    }
                    else
                    {
                        // The header falls back to ColumnName when HeaderText is empty, is written
                        // unencoded, and is preceded by a checkbox when ShowHeadCheckBox is set.
                        output.Write("<TD" + sBoardStyle + " rowspan=\"" + MultiHeaderRowCount.ToString() + "\" class=\" " + TDVisibleCls(col.Visible) + " e\"  " + (string.IsNullOrEmpty(col.DelID) ? string.Empty : string.Format("delid=\"{0}\"", col.DelID)) + "><" + TDChildTag + " class=\"ui-equal-cell-inner\" " + sRightBorderStyle + ">" + (col.ShowHeadCheckBox ? "<input type='checkbox' />" : "") + (col.HeaderText.Length == 0 ? col.ColumnName : col.HeaderText) + "</" + TDChildTag + "></TD>");
                    }
                }

                output.Write("</TR>");
                //延长表头行高
                for (int i = 1; i < MultiHeaderRowCount; i++)
                {
                    output.Write("<TR  HEIGHT=\"" + RowHeight.ToString() + "\"></TR>");
                }
            }
            output.Write("</tbody>");

            output.Write("</table>");
        }

        /// <summary>
        /// Renders the frozen table in normal display mode.
        /// </summary>
        private void RenderFrozenContentHtml(HtmlTextWriter output)
        {
            RenderFrozenContentHtml(output, false);
        }

        //forExport导出时，是否走特殊的显示控制
        private void RenderFrozenContentHtml(HtmlTextWriter output, bool forExport)
        {
            SmartGridColumnCollection cols = frozenColumns;

            output.Write("<table cellspacing=\"0\" cellpadding=\"0\" " + (forExport ? "border=\"1px\"" : string.Empty) + " style=\"table-layout:fixed;width:0px;" + (!forExport ? "BORDER-RIGHT:0px;BORDER-TOP:0px;BORDER-LEFT:0px;BORDER-BOTTOM:0px;" : string.Empty) + "\">");
            output.Write("<COLGROUP>");
            if (RowHeaderVisible)
            {
                output.Write("<COL width=\"" + RowHeaderWidth.ToString() + "\" align=\"center\" />");
            }
            if (SelectColumnVisible)
            {
                output.Write("<COL width=\"" + SelectColumnWidth.ToString() + "\" align=\"center\" />");
            }
            if (cols != null && cols.Count > 0)
            {
                int i = 0;
                foreach (SmartGridColumn col in cols)
                {
                    if (forExport && !col.Visible)
                        continue;
                    // Incremented before the call, so the first frozen column written is passed
                    // position 1.
                    i++;
                    RenderContentColHtml(output, col, i, true);
                }
            }
            output.Write("</COLGROUP>");
            output.Write("<tbody>");
            // Quick page mode writes one placeholder row instead of data. The row header shows
            // RowHeaderStartIndex, every other cell holds &nbsp;, and embedding cells get an empty
            // value attribute. Hidden columns here are skipped according to IsExport2Excel, not
            // the forExport argument.
            if (EnableQuickPageMode)
            {
                output.Write("<TR  style=\"height:" + RowHeight.ToString() + "\" class=\"" + FrozenRowStyleName + "\">");
                if (RowHeaderVisible)
                {
                    output.Write("<TD class=\"" + RowHeaderCellStyleName + "\"><" + TDChildTag + ">" + RowHeaderStartIndex.ToString() + "</" + TDChildTag + ">");
                    output.Write("</TD>");
                }
                if (SelectColumnVisible)
                {
                    output.Write("<TD class=\"" + RowHeaderCellStyleName + "\"><" + TDChildTag + ">&nbsp;</" + TDChildTag + ">");
                    output.Write("</TD>");
                }
                if (cols != null && cols.Count > 0)
                {
                    foreach (SmartGridColumn col in cols)
                    {
                        if (IsExport2Excel && !col.Visible)
                            continue;
                        string sIsVisible = col.Visible ? "" : " ui-equal-colhidden ";
                        if (col.ColumnName == "MultiSelect")
                            output.Write("<TD class=\"" + frozenCellStyleName + " " + sIsVisible + "\" style=\"background-color: white;\"");
                        else
                            output.Write("<TD class=\"" + frozenCellStyleName + " " + sIsVisible + "\"");
                        if (col.EditMode == EditMode.Embedding)
                        {
                            output.Write(" value=\"\"");
                            output.Write(" style=\"PADDING:0px;\"");
                        }
                        output.Write("><" + TDChildTag + ">&nbsp;</" + TDChildTag + "></TD>");
                    }
                }
                output.Write("</TR>");
            }
            else
            {
                // Data rows are produced by BindData, which calls RenderFrozenContentRowHtml per
                // row. That happens only when DataSource is set and the paged source has rows.
                // Otherwise, when isRenderDefaultRow is set, one row is rendered from RowXml with
                // number -1 if ReadOnly and 0 if not.
                if (DataSource != null && pagedDataSource.Count > 0)
                {
                    BindData(output, new DataBindDelegate(RenderFrozenContentRowHtml));
                }
                else if (isRenderDefaultRow)
                {
                    RenderFrozenContentRowHtml(output, RowXml, ReadOnly ? -1 : 0, null, null);
                }
            }
            output.Write("</tbody>");
            output.Write("</TABLE>");
        }

        /// <summary>
        /// Writes one frozen TR for a data row. The parity of number selects the styles: even
        /// numbers use the normal row and cell themes, odd ones the alternating themes. For the
        /// default row, -1 % 2 is -1, so it gets the alternating style, and its row header shows
        /// RowHeaderStartIndex − 1. Example: number 4 with a start index of 1 shows 5 with normal
        /// styling.
        /// </summary>
        private void RenderFrozenContentRowHtml(HtmlTextWriter output, object dataR, int number, string[] dataKeyFields, object nextDataRow)
        {
            string sCellText = string.Empty;

            string FrozenCellTheme = FrozenCellStyleName;
            string FrozenAltCellTheme = FrozenAlternatingCellStyleName;

            SmartGridColumnCollection cols = frozenColumns;

            // Rows that getRowEnableSelect rejects carry rowEnableSelect="false".
            string sRowSelect = getRowEnableSelect(number) ? string.Empty : " rowEnableSelect=\"false\" ";
            output.Write("<TR " + sRowSelect + "  HEIGHT=\"" + RowHeight.ToString() + "\" class=\"" + ((number % 2) == 0 ? FrozenRowStyleName : FrozenAlternatingRowStyleName) + "\">");
            if (RowHeaderVisible)
            {
                output.Write("<TD class=\"" + RowHeaderCellStyleName + "\"><" + TDChildTag + ">" + (number + RowHeaderStartIndex).ToString() + "</" + TDChildTag + ">");
                output.Write("</TD>");
            }
            if (SelectColumnVisible)
            {
                output.Write("<TD class=\"" + RowHeaderCellStyleName + "\"><" + TDChildTag + ">&nbsp;</" + TDChildTag + ">");
                output.Write("</TD>");
            }
            if (cols != null && cols.Count > 0)
            {
                foreach (SmartGridColumn col in cols)
                {
                    //导出功能时隐藏列不需要
                    if (IsExport2Excel && !col.Visible)
                        continue;
                    // Text is trimmed and passed to GetFormatCellText only when it is not null. A
                    // null stays null and later becomes &nbsp; in non-embedding cells.
                    sCellText = GetRenderCellText(dataR, col.ColumnName);

                    if (sCellText != null)
                    {
                        sCellText = sCellText.Trim();
                        sCellText = GetFormatCellText(sCellText, col);
                    }


                    string classAttr = string.Empty;
                    if (col.ColumnName == "MultiSelect")
                    {
                        classAttr = " style=\"text-align:center\" ";
                    }
                    output.Write("<TD" + classAttr + " class=\"" + TDVisibleCls(col.Visible) + ((number % 2) == 0 ? FrozenCellTheme : FrozenAltCellTheme) + "\"");
                    string sStyle = string.Empty;
                    // An embedding cell stores the HTML-encoded text in a value attribute and gets
                    // zero padding, and the column control then renders itself inside the cell.
                    if (col.EditMode == EditMode.Embedding)
                    {
                        output.Write(" value=\"" + HttpContext.Current.Server.HtmlEncode(sCellText) + "\"");
                        sStyle = "PADDING:0px;";
                    }

                    // When a color applies, it replaces the style string rather than being added
                    // to it. An embedding cell with a color therefore loses its PADDING:0px.
                    // MultiSelect cells always get #fff.
                    string cellColor = GetLastCellColor(number, col.ColumnName);
                    if (col.ColumnName == "MultiSelect")
                        cellColor = "#fff";
                    if (!string.IsNullOrEmpty(cellColor))
                        sStyle = "background-color:" + cellColor + ";";

                    if (sStyle.Length > 0)
                        output.Write(" style=\"" + sStyle + "\"");
                    output.Write("><" + TDChildTag + ">");
                    if (col.EditMode == EditMode.Embedding)
                    {
                        // Sets Value, and for non-MultiSelect columns ReadOnly, on the shared
                        // column object before each row's render. ReadOnly stays true after this
                        // call.
                        col.Value = sCellText;
                        if (col.ColumnName != "MultiSelect")
                            col.ReadOnly = true;
                        col.Render(output);
                    }
                    else
                    {
                        // Non-embedding text: empty becomes &nbsp;. When BooleanText is set,
                        // GetBooleanText's result is written as is. Any other text is
                        // HTML-encoded.
                        if (string.IsNullOrEmpty(sCellText))
                        {
                            sCellText = "&nbsp;";
                        }
                        else if (!string.IsNullOrEmpty(col.BooleanText))
                        {
                            sCellText = col.GetBooleanText(sCellText);
                        }
                        else
                        {
                            sCellText = HttpContext.Current.Server.HtmlEncode(sCellText);
                        }
                        output.Write(sCellText);
                    }
                    output.Write("</" + TDChildTag + "></TD>");
                }
            }
            output.Write("</TR>");
        }

        /// <summary>
        /// Writes a hidden textarea with id ClientID_ColXML. A preset ControlInfoXML is written
        /// verbatim and ends the method. Otherwise a ControlInfo document is built with Column
        /// elements under Columns and R elements under Rows.
        /// </summary>
        private void RenderColumnControlXML(HtmlTextWriter output)
        {
            if (ControlInfoXML != null)
            {
                output.Write("<textarea style='display:none;' ID=\"" + base.ClientID + "_ColXML\">");
                output.Write(ControlInfoXML.OuterXml);
                output.Write("</textarea>");
                return;
            }
            SmartGridColumnCollection cols = Columns;
            SmartGridColumnCollection fCols = frozenColumns;

            System.Xml.XmlDocument documentXml = new System.Xml.XmlDocument();
            documentXml.LoadXml("<?xml version='1.0' ?><ControlInfo><Columns></Columns><Rows></Rows></ControlInfo>");
            System.Xml.XmlNode columnsXml = documentXml.DocumentElement.ChildNodes[0];
            System.Xml.XmlNode rowsXml = documentXml.DocumentElement.ChildNodes[1];

            // Maps each column name to its alias. Aliases run c0, c1, … across the frozen columns
            // and then the regular ones, and the first occurrence of a name wins. Example: frozen
            // [Code] and columns [Code, Name] give Code→c0 and Name→c2, and the regular Code's
            // alias c1 is never used for row data.
            System.Collections.Generic.Dictionary<string, string> colSort = new System.Collections.Generic.Dictionary<string, string>();
            // Set when any column has a color or htRows is non-empty. When it stays false, the
            // textarea is written empty.
            bool bHasExtendingInfo = false;
            string sColorString;

            bool? bAllowNull;
            var id = 0;
            foreach (SmartGridColumn col in fCols)
            {
                System.Xml.XmlElement element = documentXml.CreateElement("Column");
                string colCode = "c" + id.ToString();

                element.SetAttribute("ColAlias", colCode);
                element.SetAttribute("ColName", col.ColumnName);
                element.SetAttribute("Frozen", "true");
                sColorString = getColumnColor(col.ColumnName);
                if (!string.IsNullOrEmpty(sColorString))
                {
                    bHasExtendingInfo = true;
                    element.SetAttribute("ColColor", sColorString);
                }

                columnsXml.AppendChild(element);

                if (!colSort.ContainsKey(col.ColumnName))
                {
                    colSort.Add(col.ColumnName, colCode);
                }

                //为了兼容老版本继续使用老的内容，暂时这里给个结尾符换行符号
                element.InnerXml = "changeXml";

                id++;
            }
            foreach (SmartGridColumn col in cols)
            {
                System.Xml.XmlElement element = documentXml.CreateElement("Column");
                string colCode = "c" + id.ToString();
                element.SetAttribute("ColAlias", colCode);
                element.SetAttribute("ColName", col.ColumnName);

                //写属性到XML
                sColorString = getColumnColor(col.ColumnName);
                if (!string.IsNullOrEmpty(sColorString))
                {
                    bHasExtendingInfo = true;
                    element.SetAttribute("ColColor", sColorString);
                }

                columnsXml.AppendChild(element);

                if (!colSort.ContainsKey(col.ColumnName))
                {
                    colSort.Add(col.ColumnName, colCode);
                }

                //为了兼容老版本继续使用老的内容，暂时这里给个结尾符换行符号
                element.InnerXml = ("changeXml");

                id++;
            }

            System.Xml.XmlElement rowEle = null;
            System.Collections.Hashtable rowInfo = null;
            System.Xml.XmlElement cellExtend = null;

            // The row count comes from the paged data source and is written both on Rows and on
            // the textarea.
            int rowCnt = pagedDataSource.Count;
            System.Xml.XmlAttribute att = documentXml.CreateAttribute("count");
            att.Value = rowCnt.ToString() + string.Empty;
            rowsXml.Attributes.Append(att);
            // One R element is appended per row index from 0 to rowCnt−1, even for rows with no
            // entries, so the position of each R matches its row number. htRows entries at indexes
            // beyond rowCnt are never read.
            if (htRows.Count > 0)
            {
                #region 写入附加在行中的信息
                bHasExtendingInfo = true;
                for (int ri = 0; ri < rowCnt; ri++)
                {
                    rowEle = documentXml.CreateElement("R");
                    rowsXml.AppendChild(rowEle);
                    if (!htRows.ContainsKey(ri))
                    {
                        //如果没有附加信息，这里不需要什么操作，行内容已经为空了。
                        continue;
                    }

                    rowInfo = (System.Collections.Hashtable)htRows[ri];
                    string disableCols = string.Empty;
                    string notNullCols = string.Empty;
                    cellExtend = null;
                    sColorString = string.Empty;
                    bAllowNull = null;

                    // Entries are handled as follows. RowColor becomes RC. RowEnableSelect "false"
                    // becomes a RowEnableSelect attribute. "col.allowNull" or "col.enabled" with a
                    // value of "false" add the alias to the N or D list. "col.color" goes under a
                    // CC child keyed by alias. A key with no dot becomes a plain attribute on R.
                    // Any other "col.attr" becomes a child element attr with an alias attribute.
                    // Unknown column names are skipped. Hashtable enumeration order is
                    // unspecified, so the order within the lists is not fixed.
                    foreach (System.Collections.DictionaryEntry de in rowInfo)
                    {

                        string key = de.Key.ToString();
                        string val = de.Value.ToString();
                        if (key == "RowColor")
                        {
                            rowEle.SetAttribute("RC", val);
                            continue;
                        }
                        if (key == "RowEnableSelect")
                        {
                            if (val.ToLower() == "false")
                                rowEle.SetAttribute("RowEnableSelect", "false");
                            continue;
                        }
                        // A value other than "false" falls through to the generic branch. Example:
                        // "Qty.allowNull"="true" with Qty→c1 produces an allowNull child element
                        // with c1="true".
                        if (key.IndexOf(".allowNull") >= 0 && val.ToLower() == "false")
                        {
                            string sCol = key.Replace(".allowNull", string.Empty);
                            if (!colSort.ContainsKey(sCol))
                            {
                                continue;
                            }
                            notNullCols = notNullCols + "," + colSort[sCol];
                        }
                        else if (key.IndexOf(".enabled") >= 0 && val.ToLower() == "false")
                        {
                            string sCol = key.Replace(".enabled", string.Empty);
                            if (!colSort.ContainsKey(sCol))
                            {
                                continue;
                            }
                            disableCols = disableCols + "," + colSort[sCol];
                        }
                        else if (key.IndexOf(".color") >= 0)
                        {
                            string sCol = key.Replace(".color", string.Empty);
                            if (!colSort.ContainsKey(sCol))
                            {
                                continue;
                            }
                            if (cellExtend == null)
                            {
                                cellExtend = documentXml.CreateElement("CC");
                                rowEle.AppendChild(cellExtend);
                            }
                            cellExtend.SetAttribute(colSort[sCol], val);
                        }
                        else
                        {
                            // A key ending in a dot has nothing after the column part, so neither
                            // branch handles it and it is dropped.
                            int idx = key.IndexOf('.');
                            if (idx < 0)
                            {
                                rowEle.SetAttribute(key, val);
                            }
                            else if (idx != key.Length - 1)
                            {
                                string sCol = key.Substring(0, idx);
                                if (!colSort.ContainsKey(sCol))
                                {
                                    continue;
                                }
                                string sConverCol = colSort[sCol];
                                string sAttr = key.Substring(idx + 1);
                                // An existing child element with the same name is reused, so
                                // values of one attribute for several columns end up as alias
                                // attributes on a single element.
                                System.Xml.XmlNode extendNode = rowEle.SelectSingleNode(sAttr);
                                if (extendNode == null)
                                {
                                    extendNode = documentXml.CreateNode(System.Xml.XmlNodeType.Element, sAttr, string.Empty);
                                    rowEle.AppendChild(extendNode);
                                }
                                System.Xml.XmlAttribute attr = documentXml.CreateAttribute(sConverCol);
                                attr.Value = val;
                                extendNode.Attributes.Append(attr);
                            }
                        }
                    }
                    // The lists are built with a leading comma, which Substring(1) removes.
                    // Example: ",c1,c3" becomes D="c1,c3".
                    if (disableCols != string.Empty)
                        rowEle.SetAttribute("D", disableCols.Substring(1));
                    if (notNullCols != string.Empty)
                        rowEle.SetAttribute("N", notNullCols.Substring(1));
                }
                #endregion
            }
            // The count attribute value is written without quotes.
            output.Write("<textarea style='display:none;' ID=\"" + base.ClientID + "_ColXML\" count=" + rowCnt.ToString() + ">");
            if (bHasExtendingInfo)
            {

                output.Write(documentXml.OuterXml.Replace("changeXml", ""));
            }
            output.Write("</textarea>");
        }
    }
}
