/*
 * Builds SmartGrid columns from the column-set rows that the column-set service returns for a user
 * and a column-set solution, and passes the other column-set queries and updates straight through
 * to that service. Most public methods call IsSessionExpireLogic before they touch a service, so a
 * request with no logged-in user is sent to login.aspx first. The SetGridColumns overloads funnel
 * into three builders: a plain one, one keyed by a search-plan id, and one that makes chosen
 * columns editable. Each builder clears the grid, turns every returned row into one column and
 * adds it to either the normal or the frozen list. Overloads that take idSearchPlan treat values
 * below 1 as "no plan" and fall back to the plan-less service call. The Format methods rewrite a
 * loaded data table, rounding configured numeric fields and replacing boolean values with
 * configured display text.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using Ufida.T.EAP.Interface;

using Ufida.T.EAP.Aop;

using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.AppBase;
using Ufida.T.EAP.WebControls.Grid;
using Smart.Web.UI.WebControls;

/// <summary>
/// All members are static and share the two service references below; the public constructor
/// creates an instance with no state of its own.
/// </summary>
public class ColumnSetHelp
{
    public ColumnSetHelp()
    {
    }

    #region 全局变量IColumnSetService
    /// <summary>
    /// Resolved once, when the type is first used, and then shared by every call and every request
    /// in the process. The result of ServiceFactory.getService() is cast here, so an object that
    /// doesn't implement IColumnSetService makes the type initializer throw, and every later use of
    /// the class fails with TypeInitializationException.
    /// </summary>
    private static IColumnSetService columnSetService = (IColumnSetService)ServiceFactory.getService();
    /// <summary>
    /// Same pattern as columnSetService, cast to IRefSetService; GetDataByColumnSet is its only
    /// user in this class.
    /// </summary>
    private static IRefSetService refSetService = (IRefSetService)ServiceFactory.getService();
    #endregion

    #region 获取参照显示全部的栏目列表
    /// <summary>
    /// 获取参照显示全部的栏目列表
    /// </summary>
    /// <returns></returns>
    public static System.Collections.Generic.Dictionary<string, string> GetDropDownGridAllColumns()
    {
        // The session check comes first, so an anonymous request is redirected before the service
        // is queried; the service's dictionary is returned unchanged.
        IsSessionExpireLogic();
        return columnSetService.GetDropDownGridAllColumns();
    }
    #endregion

    #region 获取参照显示各栏目匹配方式
    /// <summary>
    /// 获取参照显示各栏目匹配方式
    /// </summary>
    /// <returns></returns>
    public static System.Collections.Generic.Dictionary<string, string> GetDropDownGridAllMatchModes()
    {
        // Same session check and pass-through as GetDropDownGridAllColumns, for the match-mode
        // dictionary.
        IsSessionExpireLogic();
        return columnSetService.GetDropDownGridAllMatchModes();
    }
    #endregion

    #region  取出有效栏目信息，并将这些信息设置给指定的网格控件
    /// <summary>
    /// 取出有效栏目信息，并将这些信息设置给指定的网格控件
    /// </summary>
    /// <param name="smartGrid">指定的网格控件</param>
    /// <param name="strUserId">当前操作用户</param>
    /// <param name="strColumnSetSolutionName">当前操作张表的栏目</param>
    /// <returns>操作是否成功</returns>
    public static bool SetGridColumns(SmartGrid smartGrid, string strUserId, string strCategoryData, string strColumnSetSolutionName, string strMustShowField, string strDBAccount, string strBussCode)
    {
       
        // Passing string.Empty selects the string overload rather than the dictionary one, and
        // there an empty voucher type means the service call without a voucher type.
        return SetGridColumns(smartGrid, strUserId, strCategoryData, strColumnSetSolutionName,  strMustShowField, strDBAccount, strBussCode, string.Empty);
    }

    /// <summary>
    /// 取出有效栏目信息，并将这些信息设置给指定的网格控件
    /// </summary>
    /// <param name="smartGrid">指定的网格控件</param>
    /// <param name="strUserId">当前操作用户</param>
    /// <param name="strColumnSetSolutionName">当前操作张表的栏目</param>
    /// <param name="idSearchPlan">查询方案ID</param>
    /// <returns></returns>
    public static bool SetGridColumns(SmartGrid smartGrid, string strUserId, string strCategoryData, string strColumnSetSolutionName, string strMustShowField, string strDBAccount, string strBussCode, int idSearchPlan)
    {
        // A positive plan id goes to the plan-aware builder with no voucher type; zero or negative
        // ids, such as 0 or -1, use the plain builder as if no plan were given.
        if (idSearchPlan > 0)
        {
            return SetGridColumns(smartGrid, strUserId, strCategoryData, strColumnSetSolutionName, strMustShowField, strDBAccount, strBussCode, string.Empty, idSearchPlan);
        }
        else
        {
            return SetGridColumns(smartGrid, strUserId, strCategoryData, strColumnSetSolutionName, strMustShowField, strDBAccount, strBussCode, string.Empty);
        }
    }

    /// <summary>
    /// 取出有效栏目信息，并将这些信息设置给指定的网格控件
    /// </summary>
    /// <param name="smartGrid">指定的网格控件</param>
    /// <param name="strUserId">当前操作用户</param>
    /// <param name="strColumnSetSolutionName">当前操作张表的栏目</param>
    /// <param name="sourceVoucherTypeCode">从什么单据拉单 凭证类型编码 用于解决拉单录入时控制 不同单据可以拉的字段 不同的问题</param>
    /// <returns></returns>
    public static bool SetGridColumns(SmartGrid smartGrid, string strUserId, string strCategoryData, string strColumnSetSolutionName, string strMustShowField, string strDBAccount, string strBussCode, string sourceVoucherTypeCode)
    {
        // Runs before the argument check, so an expired session redirects instead of reaching the
        // exception below.
        IsSessionExpireLogic();
        // An empty user id fails the same way as a null grid, and nothing on the grid has been
        // changed at this point.
        if (smartGrid == null || string.IsNullOrEmpty(strUserId))
        {
            throw new Exception("参数 smartGrid/strUserId 不能为NULL! 可能是Session过期导致,请重新登录!");
        }
        // Both lists are emptied before the service is asked for rows, so if no rows come back
        // (the false return below) the grid is left with no columns at all rather than its
        // previous ones.
        smartGrid.Columns.Clear();
        smartGrid.FrozenColumns.Clear();
        UFTable utValidFields = null;
        // A null or empty voucher type uses the seven-argument service call; otherwise the code is
        // passed as an extra argument. Both calls pass false as the flag where
        // GetColumnSetFieldsInfo passes true.
        if (string.IsNullOrEmpty(sourceVoucherTypeCode))
        {
            utValidFields = columnSetService.GetGridValidFieldsInfor(strCategoryData, strUserId, strColumnSetSolutionName, strMustShowField, strDBAccount, strBussCode, false);
        }
        else
        {
            utValidFields = columnSetService.GetGridValidFieldsInfor(strCategoryData, strUserId, strColumnSetSolutionName, strMustShowField, strDBAccount, strBussCode, false, sourceVoucherTypeCode);
        }
        // A null UFTable, one without a DataTable, or one with zero rows all give false, with the
        // grid already cleared; the RAPLoadColSetInfo hook is not raised in that case.
        if (utValidFields == null || utValidFields.DataTable == null || utValidFields.DataTable.Rows.Count == 0)
            return false;

        DataTable dataTable = utValidFields.DataTable;

        // First pass, before any column is built: for every row naming a parent, the parent row is
        // hidden and the parent caption is appended to the child's. It edits the service's
        // DataTable in place, so the second pass and the hook at the end both see the merged
        // captions. Example: a child caption "Qty" with parent caption "Opening" becomes
        // "QtyOpening", and the "Opening" row gets display = false.
        foreach (DataRow dataRow in dataTable.Rows)
        {
            object pidObj = dataRow["idParent"];
            if (pidObj != DBNull.Value && pidObj != null && !string.IsNullOrWhiteSpace(pidObj.ToString())) //如果有父
            {
                string pid = pidObj.ToString();
                // The id is embedded in a DataTable filter expression, so single quotes are
                // doubled to keep it a valid string literal: an id of a'b becomes id='a''b'. Only
                // the first match is used; a pid with no matching row leaves both rows unchanged.
                DataRow[] pDataRowArray = dataTable.Select("id='" + pid.Replace("'", "''") + "'");
                if (pDataRowArray != null && pDataRowArray.Length > 0)
                {
                    // DataRow lookup by column name ignores case when no two columns differ only
                    // in case, so "display" here is the column the second pass reads as "Display".
                    // The parent therefore ends up hidden unless its MustSelect is true.
                    pDataRowArray[0]["display"] = false;
                    // Rows are visited in table order. If a parent that has its own parent comes
                    // earlier, it already carries the grandparent caption when its child copies
                    // it, giving child+parent+grandparent; if it comes later, the child gets only
                    // the parent's own caption.
                    dataRow["caption"] = dataRow["caption"].ToString() + pDataRowArray[0]["caption"].ToString();
                }
            }
        }

        // Second pass: each row becomes one SmartGridColumn. Absent values fall back to defaults:
        // width 90, centered, not frozen, hidden and not totaled.
        foreach (DataRow dataRow in utValidFields.DataTable.Rows)
        {
            string strColumnName = string.Empty;
            // The "?.ToString() + string.Empty" pattern turns both null and DBNull into ""
            // (DBNull.ToString() returns an empty string), so every "!= string.Empty" test in this
            // loop means "the cell has a value".
            if (dataRow["Field"]?.ToString() + string.Empty != string.Empty)
            {
                strColumnName = dataRow["Field"].ToString();
                // Field names may be dotted paths; dots become underscores, e.g. "a.b" becomes
                // "a_b". FormatPrecisionFieldsDataByColumnSet and
                // FormatBooleanFieldsDataByColumnSet also use this underscore form to find data
                // columns. An empty Field produces a column with an empty name.
                strColumnName = strColumnName.Replace(".", "_");
            }
            string strColumnCaption = string.Empty;
            if (dataRow["Caption"]?.ToString() + string.Empty != string.Empty)
            {
                strColumnCaption = dataRow["Caption"].ToString();
            }
            SmartGridColumn gridColumn = new SmartGridColumn(strColumnName, strColumnCaption);
            #region 设置栏目类型，附件
            // Only set when the cell has text; otherwise the column keeps whatever AttachmentType
            // it was constructed with.
            if (dataRow["AttachmentType"]?.ToString() + string.Empty != string.Empty)
            {
                gridColumn.AttachmentType = dataRow["AttachmentType"]?.ToString() + string.Empty;
            }
            #endregion

            #region 设置栏目宽度
            // Width is read as whole pixels. Text that int.Parse can't read, such as "90.5" or
            // "90px", throws a FormatException and stops the build midway, with the columns added
            // so far already in the grid.
            int intColumnWidth = 90;
            if (dataRow["Width"]?.ToString() + string.Empty != string.Empty)
            {
                intColumnWidth = int.Parse(dataRow["Width"].ToString());
            }
            gridColumn.Width = System.Web.UI.WebControls.Unit.Pixel(intColumnWidth);
            #endregion

            #region 设置栏目排列方式
            string strAlign = "2";
            if (dataRow["Align"]?.ToString() + string.Empty != string.Empty)
            {
                strAlign = dataRow["Align"].ToString();
            }
            // The stored codes map 0 to Left, 1 to Right and 2 to Center. A missing value defaults
            // to "2", and any unknown code, e.g. "3", also falls to Center.
            switch (strAlign)
            {
                case "2":
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                    break;
                case "0":
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                    break;
                case "1":
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                    break;
                default:
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                    break;
            }
            #endregion

            #region 设置栏目是否是冻结列
            // Only "0" or "false" in any letter case keep a column unfrozen, as the test before
            // the Add below shows; "1", "true" or any other non-empty text sends it to
            // FrozenColumns.
            string strIsFixed = "0";
            if (dataRow["Fixed"]?.ToString() + string.Empty != string.Empty)
            {
                strIsFixed = dataRow["Fixed"].ToString();
            }
            #endregion

            #region 设置栏目的精度
            //这里的设置还要有类型是bool时，ＩＳＣｏｎｔｒｏｌＶａｌｉｄＤｅｃｉｍａｌ＝“true”时
            if (dataRow["Precision"]?.ToString() + string.Empty != string.Empty)
            {
                string strPrecision = dataRow["Precision"].ToString();
                // JudgeFigure rejects signs and decimal points, so "-1" or "2.0" raise this
                // exception; non-empty text made only of digits passes.
                if (!JudgeFigure(strPrecision))
                    throw new Exception("栏目表的[Precision]字段预置数据错误!");
                // short.Parse throws an OverflowException for values above 32767 even though
                // JudgeFigure accepted them. The same number feeds both Precision and Scale below:
                // "2" gives Precision 2 and Scale 2.
                short intScale = short.Parse(strPrecision);

                //如果是int,decimal,bool类型的且 ，
                //需要处理的则  将这些栏目的datatype改为double,而不是预置的int
                string strFieldType = Convert.ToString(dataRow["FieldType"]).ToLower();
                // The type test uses the lowered FieldType text, so "INT" or "Decimal" match as
                // well. Other types keep their DataType but still get Precision and Scale.
                if (strFieldType.Equals("int") || strFieldType.Equals("decimal") || strFieldType.Equals("bool"))
                {
                    gridColumn.DataType = "System.Double";

                    if (dataRow["IsControlValidDecimal"] != DBNull.Value)
                    {
                        // A direct unbox: the cell must hold a boxed bool, and an int 1 or the
                        // text "true" would throw InvalidCastException. DBNull leaves the column's
                        // setting as constructed.
                        gridColumn.IsControlValidDecimal = (bool)(dataRow["IsControlValidDecimal"]);
                    }
                }
                gridColumn.Precision = intScale;
                gridColumn.Scale = intScale;
            }
            #endregion

            #region 设置栏目格式化串
            if (dataRow["ColumnFormatString"]?.ToString() + string.Empty != string.Empty)
            {
                string strFF = dataRow["ColumnFormatString"]?.ToString() ?? "";
                // Any format containing "mm" or "MM" counts as a date/time format and overrides a
                // System.Double set by the precision block above. Because this branch is tested
                // first, a pattern holding both "#" and "MM" is treated as a date.
                if ((strFF.IndexOf("mm") != -1) || (strFF.IndexOf("MM") != -1))
                {
                    gridColumn.DataType = "System.DateTime";//时间中的月份 要是大写的MM 分时秒是小写，自定义格式化与系统提供的数据格式有所不同
                    // Only these two braced forms are rewritten to "yyyy-MM-dd"; any other date
                    // format, braced or not, is assigned exactly as stored, braces included.
                    if (strFF == "{yyyy/MM/dd}" || strFF == "{yyyy-MM-dd}")//20131106临时方案
                    {
                        strFF = "yyyy-MM-dd";
                    }
                    gridColumn.Format = strFF;
                }
                else
                {
                    #region 考虑单例栏目上面的数值信息
                    // A leading "#", bare or just inside a brace, marks a numeric pattern and
                    // forces System.Double even when no Precision was set.
                    if (strFF.StartsWith("{#") || strFF.StartsWith("#"))
                    {
                        gridColumn.DataType = "System.Double";
                    }
                    // Strips exactly one leading "{" and one trailing "}": "{#,##0.00}" becomes
                    // "#,##0.00", and "{}" becomes an empty format.
                    if (strFF.StartsWith("{") && strFF.EndsWith("}"))
                    {
                        strFF = strFF.Substring(1);
                        strFF = strFF.Substring(0, strFF.Length - 1);
                    }
                    #endregion
                    gridColumn.Format = strFF;

                    // A trailing percent sign replaces the whole pattern with the named "Percent"
                    // format. For example, "{0.00%}" is unwrapped to "0.00%" and then becomes
                    // "Percent", dropping the decimal places written in the pattern.
                    if (strFF.EndsWith("%"))
                        gridColumn.Format = "Percent";
                }
            }
            #endregion

            #region 设置栏目是否合计不显示
            // Both flags start false, so a system column, or a row with no flags set, ends up
            // hidden and without a total.
            gridColumn.AllowTotal = false;
            gridColumn.Visible = false;
            // The flags below are applied only when IsSystem is empty or parses as false.
            // bool.Parse accepts "True" or "false" in any case but throws on "1" or "0", so such
            // values in IsSystem, IsTotal, Display, MustSelect or NeedReSetBooleanTxt stop the
            // build with a FormatException.
            if (dataRow["IsSystem"]?.ToString() + string.Empty == string.Empty || bool.Parse(dataRow["IsSystem"].ToString()) == false)//系统栏目 不该处理哪些属性
            {
                if (dataRow["IsTotal"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["IsTotal"].ToString()))
                    {
                        gridColumn.AllowTotal = true;
                    }
                }
                // Visibility is Display OR MustSelect: either flag parsed as true shows the
                // column, and a false value in one never hides a column the other has shown.
                if (dataRow["Display"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["Display"].ToString()))
                    {
                        gridColumn.Visible = true;
                    }
                }
                if (dataRow["MustSelect"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["MustSelect"].ToString()))
                    {
                        gridColumn.Visible = true;
                    }
                }
            }
            #endregion
            // Reset first, so a table without IsMergeColumn or an empty cell means "not merged".
            // Convert.ToBoolean accepts a boxed bool, a number (nonzero is true) or the text
            // "True"/"False", and throws on other text.
            gridColumn.IsMergeColumn = false;
            if (dataRow.Table.Columns.Contains("IsMergeColumn"))
            {
                if (dataRow["IsMergeColumn"]?.ToString() + string.Empty != string.Empty)
                {
                    gridColumn.IsMergeColumn = Convert.ToBoolean(dataRow["IsMergeColumn"]);
                }
            }
            // Display text for booleans is copied only onto visible columns, so a hidden column
            // keeps its default BooleanText even when NeedReSetBooleanTxt is true. BooleanTxt is
            // read without an emptiness test, so DBNull there gives an empty text.
            if (gridColumn.Visible) //只有在栏目显示的前提下才进行布尔值设置
            {
                if (dataRow["NeedReSetBooleanTxt"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["NeedReSetBooleanTxt"].ToString()))
                    {
                        string txtBoolean = dataRow["BooleanTxt"].ToString();
                        gridColumn.BooleanText = txtBoolean;
                    }
                }
            }

            // The raw FieldType text, in its stored case, becomes ColumnType; a table without a
            // FieldType column gives an empty ColumnType.
            gridColumn.ColumnType = string.Empty;
            if (dataRow.Table.Columns.Contains("FieldType"))
            {
                if (dataRow["FieldType"]?.ToString() + string.Empty != string.Empty)
                {
                    gridColumn.ColumnType = dataRow["FieldType"].ToString();
                }
            }
            // string.Compare with ignoreCase true makes "FALSE" and "False" equal to "false".
            // Columns are appended in row order, so the service's row order decides the
            // left-to-right order within each list.
            if ((string.Compare(strIsFixed, "false", true) == 0) || strIsFixed == "0")
            {
                smartGrid.Columns.Add(gridColumn);
            }
            else
            {
                smartGrid.FrozenColumns.Add(gridColumn);
            }
        }

        //添加自动重新设置栏目信息的功能
        AppEventArgs columnSetInfo = new AppEventArgs(dataTable);

        // After all columns are added, the grid and the row table (with merged parent captions)
        // are passed to what AppManager.Web returns for "Ufida.T.EAP.Voucher.RAPLoadColSetInfo/"
        // plus the solution name. For a solution named "Demo" the key is
        // "Ufida.T.EAP.Voucher.RAPLoadColSetInfo/Demo".
        AppManager.Web["Ufida.T.EAP.Voucher.RAPLoadColSetInfo/" + strColumnSetSolutionName].Invoke(smartGrid, columnSetInfo);


        // True means rows were found and turned into columns; it says nothing about how many of
        // them ended up visible.
        return true;

    }

    /// <summary>
    /// 取出有效栏目信息，并将这些信息设置给指定的网格控件
    /// </summary>
    /// <param name="smartGrid">指定的网格控件</param>
    /// <param name="strUserId">当前操作用户</param>
    /// <param name="strColumnSetSolutionName">当前操作张表的栏目</param>
    /// <param name="sourceVoucherTypeCode">从什么单据拉单 凭证类型编码 用于解决拉单录入时控制 不同单据可以拉的字段 不同的问题</param>
    /// <param name="idSearchPlan">查询方案ID</param>
    /// <returns></returns>
    public static bool SetGridColumns(SmartGrid smartGrid, string strUserId, string strCategoryData, string strColumnSetSolutionName, string strMustShowField, string strDBAccount, string strBussCode, string sourceVoucherTypeCode, int idSearchPlan)
    {
        // Zero or negative plan ids go to the plan-less builder with the voucher type kept; only
        // past this point does the plan id reach the service.
        if (idSearchPlan < 1)
        {
            return SetGridColumns(smartGrid, strUserId, strCategoryData, strColumnSetSolutionName, strMustShowField, strDBAccount, strBussCode, sourceVoucherTypeCode);
        }
        IsSessionExpireLogic();
        if (smartGrid == null || string.IsNullOrEmpty(strUserId))
        {
            throw new Exception("参数 smartGrid/strUserId 不能为NULL! 可能是Session过期导致,请重新登录!");
        }
        smartGrid.Columns.Clear();
        smartGrid.FrozenColumns.Clear();
        UFTable utValidFields = null;
        if (string.IsNullOrEmpty(sourceVoucherTypeCode))
        {
            // The same two service variants as the plain builder, each with the plan id appended.
            utValidFields = columnSetService.GetGridValidFieldsInfor(strCategoryData, strUserId, strColumnSetSolutionName, strMustShowField, strDBAccount, strBussCode, false, idSearchPlan);
        }
        else
        {
            utValidFields = columnSetService.GetGridValidFieldsInfor(strCategoryData, strUserId, strColumnSetSolutionName, strMustShowField, strDBAccount, strBussCode, false, sourceVoucherTypeCode, idSearchPlan);
        }
        if (utValidFields == null || utValidFields.DataTable == null || utValidFields.DataTable.Rows.Count == 0)
            return false;

        DataTable dataTable = utValidFields.DataTable;

        // The same parent-caption pass as the plain builder, again editing the service's table in
        // place before any column is built.
        foreach (DataRow dataRow in dataTable.Rows)
        {
            object pidObj = dataRow["idParent"];
            if (pidObj != DBNull.Value && pidObj != null && !string.IsNullOrWhiteSpace(pidObj.ToString())) //如果有父
            {
                string pid = pidObj.ToString();
                DataRow[] pDataRowArray = dataTable.Select("id='" + pid.Replace("'", "''") + "'");
                if (pDataRowArray != null && pDataRowArray.Length > 0)
                {
                    pDataRowArray[0]["display"] = false;
                    dataRow["caption"] = dataRow["caption"].ToString() + pDataRowArray[0]["caption"].ToString();
                }
            }
        }

        foreach (DataRow dataRow in utValidFields.DataTable.Rows)
        {
            string strColumnName = string.Empty;
            if (dataRow["Field"]?.ToString() + string.Empty != string.Empty)
            {
                strColumnName = dataRow["Field"].ToString();
                strColumnName = strColumnName.Replace(".", "_");
            }
            string strColumnCaption = string.Empty;
            if (dataRow["Caption"]?.ToString() + string.Empty != string.Empty)
            {
                strColumnCaption = dataRow["Caption"].ToString();
            }
            SmartGridColumn gridColumn = new SmartGridColumn(strColumnName, strColumnCaption);
            #region 设置栏目宽度
            int intColumnWidth = 90;
            if (dataRow["Width"]?.ToString() + string.Empty != string.Empty)
            {
                intColumnWidth = int.Parse(dataRow["Width"].ToString());
            }
            gridColumn.Width = System.Web.UI.WebControls.Unit.Pixel(intColumnWidth);
            #endregion

            #region 设置栏目排列方式
            string strAlign = "2";
            if (dataRow["Align"]?.ToString() + string.Empty != string.Empty)
            {
                strAlign = dataRow["Align"].ToString();
            }
            switch (strAlign)
            {
                case "2":
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                    break;
                case "0":
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                    break;
                case "1":
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                    break;
                default:
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                    break;
            }
            #endregion

            #region 设置栏目是否是冻结列
            string strIsFixed = "0";
            if (dataRow["Fixed"]?.ToString() + string.Empty != string.Empty)
            {
                strIsFixed = dataRow["Fixed"].ToString();
            }
            #endregion

            #region 设置栏目的精度
            //这里的设置还要有类型是bool时，ＩＳＣｏｎｔｒｏｌＶａｌｉｄＤｅｃｉｍａｌ＝“true”时
            if (dataRow["Precision"]?.ToString() + string.Empty != string.Empty)
            {
                string strPrecision = dataRow["Precision"].ToString();
                if (!JudgeFigure(strPrecision))
                    throw new Exception("栏目表的[Precision]字段预置数据错误!");
                short intScale = short.Parse(strPrecision);

                //如果是int,decimal,bool类型的且 ，
                //需要处理的则  将这些栏目的datatype改为double,而不是预置的int
                string strFieldType = Convert.ToString(dataRow["FieldType"]).ToLower();
                if (strFieldType.Equals("int") || strFieldType.Equals("decimal") || strFieldType.Equals("bool"))
                {
                    gridColumn.DataType = "System.Double";

                    if (dataRow["IsControlValidDecimal"] != DBNull.Value)
                    {
                        gridColumn.IsControlValidDecimal = (bool)(dataRow["IsControlValidDecimal"]);
                    }
                }
                gridColumn.Precision = intScale;
                gridColumn.Scale = intScale;
            }
            #endregion

            #region 设置栏目格式化串
            if (dataRow["ColumnFormatString"]?.ToString() + string.Empty != string.Empty)
            {
                string strFF = dataRow["ColumnFormatString"]?.ToString() ?? "";
                if ((strFF.IndexOf("mm") != -1) || (strFF.IndexOf("MM") != -1))
                {
                    gridColumn.DataType = "System.DateTime";//时间中的月份 要是大写的MM 分时秒是小写，自定义格式化与系统提供的数据格式有所不同
                    if (strFF == "{yyyy/MM/dd}" || strFF == "{yyyy-MM-dd}")//20131106临时方案
                    {
                        strFF = "yyyy-MM-dd";
                    }
                    gridColumn.Format = strFF;
                }
                else
                {
                    #region 考虑单例栏目上面的数值信息
                    if (strFF.StartsWith("{#") || strFF.StartsWith("#"))
                    {
                        gridColumn.DataType = "System.Double";
                    }
                    if (strFF.StartsWith("{") && strFF.EndsWith("}"))
                    {
                        strFF = strFF.Substring(1);
                        strFF = strFF.Substring(0, strFF.Length - 1);
                    }
                    #endregion
                    gridColumn.Format = strFF;

                    if (strFF.EndsWith("%"))
                        gridColumn.Format = "Percent";
                }
            }
            #endregion

            #region 设置栏目附件类型
            // AttachmentType is set here, after the format, instead of right after construction;
            // none of these settings reads another, so the order doesn't change the result.
            if (dataRow["AttachmentType"]?.ToString() + string.Empty != string.Empty)
            {
                gridColumn.AttachmentType = dataRow["AttachmentType"]?.ToString() + string.Empty;
            }
            #endregion

            #region 设置栏目是否合计不显示
            gridColumn.AllowTotal = false;
            gridColumn.Visible = false;
            if (dataRow["IsSystem"]?.ToString() + string.Empty == string.Empty || bool.Parse(dataRow["IsSystem"].ToString()) == false)//系统栏目 不该处理哪些属性
            {
                if (dataRow["IsTotal"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["IsTotal"].ToString()))
                    {
                        gridColumn.AllowTotal = true;
                    }
                }
                if (dataRow["Display"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["Display"].ToString()))
                    {
                        gridColumn.Visible = true;
                    }
                }
                if (dataRow["MustSelect"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["MustSelect"].ToString()))
                    {
                        gridColumn.Visible = true;
                    }
                }
            }
            #endregion

            gridColumn.IsMergeColumn = false;
            if (dataRow.Table.Columns.Contains("IsMergeColumn"))
            {
                if (dataRow["IsMergeColumn"]?.ToString() + string.Empty != string.Empty)
                {
                    gridColumn.IsMergeColumn = Convert.ToBoolean(dataRow["IsMergeColumn"]);
                }
            }
            if (gridColumn.Visible) //只有在栏目显示的前提下才进行布尔值设置
            {
                if (dataRow["NeedReSetBooleanTxt"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["NeedReSetBooleanTxt"].ToString()))
                    {
                        string txtBoolean = dataRow["BooleanTxt"].ToString();
                        gridColumn.BooleanText = txtBoolean;
                    }
                }
            }

            gridColumn.ColumnType = string.Empty;
            if (dataRow.Table.Columns.Contains("FieldType"))
            {
                if (dataRow["FieldType"]?.ToString() + string.Empty != string.Empty)
                {
                    gridColumn.ColumnType = dataRow["FieldType"].ToString();
                }
            }
            if ((string.Compare(strIsFixed, "false", true) == 0) || strIsFixed == "0")
            {
                smartGrid.Columns.Add(gridColumn);
            }
            else
            {
                smartGrid.FrozenColumns.Add(gridColumn);
            }
        }

        //添加自动重新设置栏目信息的功能
        AppEventArgs columnSetInfo = new AppEventArgs(dataTable);

        // The same hook as the plain builder is raised for plan-based builds too, and its key
        // doesn't include the plan id.
        AppManager.Web["Ufida.T.EAP.Voucher.RAPLoadColSetInfo/" + strColumnSetSolutionName].Invoke(smartGrid, columnSetInfo);


        return true;

    }


    /// <summary>
    /// 取出有效栏目信息，并将这些信息设置给指定的网格控件
    /// 并设置指定栏目控件可编辑
    /// </summary>
    /// <param name="smartGrid">指定的网格控件</param>
    /// <param name="strUserId">当前操作用户</param>
    /// <param name="strColumnSetSolutionName">当前操作张表的栏目</param>
    /// <returns></returns>
    public static bool SetGridColumns(SmartGrid smartGrid, string strUserId, string strCategoryData, string strColumnSetSolutionName, string strMustShowField, string strDBAccount, string strBussCode, System.Collections.Generic.Dictionary<string, string> GridAllowEditColumnDic)
    {
        // With no editable columns requested, this is just the plain build with no voucher type;
        // the seven-argument overload resolves to the string version.
        if (GridAllowEditColumnDic == null || GridAllowEditColumnDic.Count == 0)
            return SetGridColumns(smartGrid, strUserId, strCategoryData, strColumnSetSolutionName, strMustShowField, strDBAccount, strBussCode);

        IsSessionExpireLogic();
        if (smartGrid == null || string.IsNullOrEmpty(strUserId))
        {
            throw new Exception("参数 smartGrid/strUserId 不能为NULL! 可能是Session过期导致,请重新登录!");
        }
        smartGrid.Columns.Clear();
        smartGrid.FrozenColumns.Clear();
        // Always the plan-less, voucher-less service call. This builder has no parent-caption pass
        // and sets no AttachmentType, so parent rows keep their stored Display value and captions
        // stay unmerged.
        UFTable utValidFields = columnSetService.GetGridValidFieldsInfor(strCategoryData, strUserId, strColumnSetSolutionName, strMustShowField, strDBAccount, strBussCode, false);
        if (utValidFields == null || utValidFields.DataTable == null || utValidFields.DataTable.Rows.Count == 0)
            return false;

        foreach (DataRow dataRow in utValidFields.DataTable.Rows)
        {
            string columnNameFromGridAllow = string.Empty;
            string strColumnName = string.Empty;
            if (dataRow["Field"]?.ToString() + string.Empty != string.Empty)
            {
                // The dotted field name is kept aside before dots are replaced, because the
                // editable-column dictionary is looked up by that original name.
                columnNameFromGridAllow = strColumnName = dataRow["Field"].ToString();
                strColumnName = strColumnName.Replace(".", "_");
            }
            string strColumnCaption = string.Empty;
            if (dataRow["Caption"]?.ToString() + string.Empty != string.Empty)
            {
                strColumnCaption = dataRow["Caption"].ToString();
            }

            SmartGridColumn gridColumn = null;

            // The key is the dotted field name lowered and trimmed, and Dictionary<string,string>
            // compares keys case-sensitively by default, so callers must store keys in that form.
            // For Field "Inv.Code", the key "inv.code" matches but "Inv.Code" doesn't. An empty
            // Field looks up the key "".
            if (!GridAllowEditColumnDic.ContainsKey(columnNameFromGridAllow.ToLower().Trim()))
            {
                // Fields not listed get a plain MelverelColumn that is marked read-only.
                gridColumn = new MelverelColumn(strColumnName, strColumnCaption);
                gridColumn.ReadOnly = true;
            }
            else
            {
                // Listed fields are built by MelverelColumn.CreateColumn from the dictionary value
                // and left editable; the value is read with the same lowered, trimmed key as the
                // test above.
                gridColumn = MelverelColumn.CreateColumn(strColumnName, strColumnCaption, GridAllowEditColumnDic[columnNameFromGridAllow.ToLower().Trim()]);
                gridColumn.ReadOnly = false;
            }


            #region 设置栏目宽度
            int intColumnWidth = 90;
            if (dataRow["Width"]?.ToString() + string.Empty != string.Empty)
            {
                intColumnWidth = int.Parse(dataRow["Width"].ToString());
            }
            gridColumn.Width = System.Web.UI.WebControls.Unit.Pixel(intColumnWidth);
            #endregion

            #region 设置栏目排列方式
            string strAlign = "2";
            if (dataRow["Align"]?.ToString() + string.Empty != string.Empty)
            {
                strAlign = dataRow["Align"].ToString();
            }
            switch (strAlign)
            {
                case "2":
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                    break;
                case "0":
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                    break;
                case "1":
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                    break;
                default:
                    gridColumn.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                    break;
            }
            #endregion

            #region 设置栏目是否是冻结列
            string strIsFixed = "0";
            if (dataRow["Fixed"]?.ToString() + string.Empty != string.Empty)
            {
                strIsFixed = dataRow["Fixed"].ToString();
            }
            #endregion

            #region 设置栏目的精度
            //这里的设置还要有类型是bool时，ＩＳＣｏｎｔｒｏｌＶａｌｉｄＤｅｃｉｍａｌ＝“true”时
            if (dataRow["Precision"]?.ToString() + string.Empty != string.Empty)
            {
                string strPrecision = dataRow["Precision"].ToString();
                if (!JudgeFigure(strPrecision))
                    throw new Exception("栏目表的[Precision]字段预置数据错误!");
                short intScale = short.Parse(strPrecision);

                //如果是int,decimal,bool类型的且 ，
                //需要处理的则  将这些栏目的datatype改为double,而不是预置的int
                string strFieldType = Convert.ToString(dataRow["FieldType"]).ToLower();
                if (strFieldType.Equals("int") || strFieldType.Equals("decimal") || strFieldType.Equals("bool"))
                {
                    gridColumn.DataType = "System.Double";

                    if (dataRow["IsControlValidDecimal"] != DBNull.Value)
                    {
                        gridColumn.IsControlValidDecimal = (bool)(dataRow["IsControlValidDecimal"]);
                    }
                }
                gridColumn.Precision = intScale;
                gridColumn.Scale = intScale;
            }
            #endregion

            #region 设置栏目格式化串
            if (dataRow["ColumnFormatString"]?.ToString() + string.Empty != string.Empty)
            {
                string strFF = dataRow["ColumnFormatString"]?.ToString() ?? "";
                if ((strFF.IndexOf("mm") != -1) || (strFF.IndexOf("MM") != -1))
                {
                    // In this builder a date-like format only sets DataType. Unlike the other two
                    // builders, the format string itself isn't assigned, so the column keeps
                    // whatever Format it already had.
                    gridColumn.DataType = "System.DateTime";
                }
                else
                {
                    #region 考虑单例栏目上面的数值信息
                    if (strFF.StartsWith("{#") || strFF.StartsWith("#"))
                    {
                        gridColumn.DataType = "System.Double";
                    }
                    if (strFF.StartsWith("{") && strFF.EndsWith("}"))
                    {
                        strFF = strFF.Substring(1);
                        strFF = strFF.Substring(0, strFF.Length - 1);
                    }
                    #endregion
                    gridColumn.Format = strFF;

                    if (strFF.EndsWith("%"))
                        gridColumn.Format = "Percent";
                }
            }
            #endregion

            #region 设置栏目是否合计不显示
            gridColumn.AllowTotal = false;
            gridColumn.Visible = false;
            if (dataRow["IsSystem"]?.ToString() + string.Empty == string.Empty || bool.Parse(dataRow["IsSystem"].ToString()) == false)//系统栏目 不该处理哪些属性
            {
                if (dataRow["IsTotal"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["IsTotal"].ToString()))
                    {
                        gridColumn.AllowTotal = true;
                    }
                }
                if (dataRow["Display"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["Display"].ToString()))
                    {
                        gridColumn.Visible = true;
                    }
                }
                if (dataRow["MustSelect"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["MustSelect"].ToString()))
                    {
                        gridColumn.Visible = true;
                    }
                }
            }
            #endregion
            gridColumn.IsMergeColumn = false;
            if (dataRow.Table.Columns.Contains("IsMergeColumn"))
            {
                if (dataRow["IsMergeColumn"]?.ToString() + string.Empty != string.Empty)
                {
                    gridColumn.IsMergeColumn = Convert.ToBoolean(dataRow["IsMergeColumn"]);
                }
            }
            if (gridColumn.Visible) //只有在栏目显示的前提下才进行布尔值设置
            {
                if (dataRow["NeedReSetBooleanTxt"]?.ToString() + string.Empty != string.Empty)
                {
                    if (bool.Parse(dataRow["NeedReSetBooleanTxt"].ToString()))
                    {
                        string txtBoolean = dataRow["BooleanTxt"].ToString();
                        gridColumn.BooleanText = txtBoolean;
                    }
                }
            }

            gridColumn.ColumnType = string.Empty;
            if (dataRow.Table.Columns.Contains("FieldType"))
            {
                if (dataRow["FieldType"]?.ToString() + string.Empty != string.Empty)
                {
                    gridColumn.ColumnType = dataRow["FieldType"].ToString();
                }
            }
            if ((string.Compare(strIsFixed, "false", true) == 0) || strIsFixed == "0")
            {
                smartGrid.Columns.Add(gridColumn);
            }
            else
            {
                smartGrid.FrozenColumns.Add(gridColumn);
            }
        }


        // Returns true once all rows are processed; this builder never raises the
        // RAPLoadColSetInfo hook.
        return true;

    }
    #endregion

    #region 根据栏目设置获取需要实体合计的属性名字符串
    /// <summary>
    /// 根据栏目设置获取需要实体合计的属性名字符串
    /// </summary>
    /// <param name="strDtoName">DTO的别名</param>
    /// <param name="strSolutionName">栏目名称</param>
    /// <returns></returns>
    public static string GetAggregateFieldsByColumnSet(string strDtoName, string strSolutionName, string strBussCode)
    {
        // Passes straight through to the service without the session check that most wrappers here
        // run.
        return columnSetService.GetSumFieldsByColumnSet(strDtoName, strSolutionName, strBussCode);
    }

    /// <summary>
    /// 根据栏目设置获取需要实体合计的属性名字符串
    /// </summary>
    /// <param name="strDtoName"></param>
    /// <param name="strSolutionName"></param>
    /// <param name="idSearchPlan"></param>
    /// <returns></returns>
    public static string GetAggregateFieldsByColumnSet(string strDtoName, string strSolutionName, string strBussCode, int idSearchPlan)
    {
        // Plan ids below 1 use the plan-less call; like the overload above, this one makes no
        // session check.
        if (idSearchPlan < 1)
        {
            return columnSetService.GetSumFieldsByColumnSet(strDtoName, strSolutionName, strBussCode);
        }
        return columnSetService.GetSumFieldsByColumnSet(strDtoName, strSolutionName, strBussCode, idSearchPlan);
    }
    #endregion

    #region 判断字符串是否为数值类型
    /// <summary>
    /// 判断字符串是否为数值类型
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    private static bool JudgeFigure(string str)
    {
        // Returns true for an empty string, since the loop never runs; the callers here pass only
        // non-empty text. "123" passes, while "-1", "1.5" and " 2" fail.
        int i = 0;
        for (; i < str.Length; i++)
            if (!char.IsDigit(str, i))
                return false;

        return true;
    }
    #endregion

    #region 改变栏目宽度值
    /// <summary>
    /// 改变栏目宽度值
    /// </summary>
    /// <param name="strUserId">用户编码</param>
    /// <param name="strColumnSetSolutionName">栏目主表ID</param>
    /// <param name="strField">栏目字段名</param>
    /// <param name="intNewWidth">栏目宽度</param>
    /// <returns></returns>

    public static bool ChangeGridColumnWidth(string strUserId, string strColumnSetSolutionName, string strField, int intNewWidth)
    {
        IsSessionExpireLogic();
        // Widths below 7 are raised to 7 before saving, so 0 or -20 are stored as 7; there is no
        // upper limit.
        if (intNewWidth < 7)
        {
            intNewWidth = 7;
        }
        return columnSetService.ChangeGridColumnWidth(strUserId, strColumnSetSolutionName, strField, intNewWidth);
    }

    /// <summary>
    /// 改变栏目宽度值
    /// </summary>
    /// <param name="strUserId">用户编码</param>
    /// <param name="strColumnSetSolutionName">栏目主表ID</param>
    /// <param name="strField">栏目字段名</param>
    /// <param name="intNewWidth">栏目宽度</param>
    /// <param name="idSearchPlan">查询方案ID</param>
    /// <returns></returns>
    public static bool ChangeGridColumnWidth(string strUserId, string strColumnSetSolutionName, string strField, int intNewWidth, int idSearchPlan)
    {
        IsSessionExpireLogic();
        if (intNewWidth < 7)
        {
            intNewWidth = 7;
        }
        // Clamping happens before the plan check, so both service calls receive the adjusted
        // width.
        if (idSearchPlan < 1)
        {
            return columnSetService.ChangeGridColumnWidth(strUserId, strColumnSetSolutionName, strField, intNewWidth);
        }
        return columnSetService.ChangeGridColumnWidth(strUserId, strColumnSetSolutionName, strField, intNewWidth, idSearchPlan);
    }

    #endregion


    #region 调整两个栏目网格控件上的位置
    /// <summary>
    /// 调整两个栏目网格控件上的位置
    /// </summary>
    /// <param name="strColumnName_Left">左面栏目</param>
    /// <param name="strColumnName_Right">右面栏目</param>
    public static bool ChangeGridColumnOrder(string strUserId, string strColumnSetSolutionName, string strColumnName_Left, string strColumnName_Right)
    {
        IsSessionExpireLogic();
        // Both column names are passed on unchanged; this helper doesn't convert between dotted
        // and underscored forms.
        return columnSetService.ChangeGridColumnOrder(strUserId, strColumnSetSolutionName, strColumnName_Left, strColumnName_Right);
    }

    /// <summary>
    /// 调整两个栏目网格控件上的位置
    /// </summary>
    /// <param name="strColumnName_Left">左面栏目</param>
    /// <param name="strColumnName_Right">右面栏目</param>
    /// <param name="idSearchPlan">查询方案ID</param>
    /// <returns></returns>
    public static bool ChangeGridColumnOrder(string strUserId, string strColumnSetSolutionName, string strColumnName_Left, string strColumnName_Right, int idSearchPlan)
    {
        IsSessionExpireLogic();
        if (idSearchPlan < 1)
        {
            return columnSetService.ChangeGridColumnOrder(strUserId, strColumnSetSolutionName, strColumnName_Left, strColumnName_Right);
        }
        return columnSetService.ChangeGridColumnOrder(strUserId, strColumnSetSolutionName, strColumnName_Left, strColumnName_Right, idSearchPlan);
    }

    #endregion

    /// <summary>
    /// 调整两个栏目网格控件上的位置 for smartGrid
    /// </summary>
    /// <param name="strColumnName_Left">左面栏目</param>
    /// <param name="strColumnName_Right">右面栏目</param>
    /// <returns></returns>
    public static bool ChangeGridColumnOrderForSmartGrid(string strUserId, string strColumnSetSolutionName, string strColumnName_Left, string strColumnName_Right)
    {
        IsSessionExpireLogic();
        // A separate service entry point from ChangeGridColumnOrder that takes the same arguments
        // and has no plan-id variant here.
        return columnSetService.ChangeGridColumnOrderForSmartGrid(strUserId, strColumnSetSolutionName, strColumnName_Left, strColumnName_Right);
    }



    #region 获得默认栏目设置需要统计的栏目

    /// <summary>
    /// 方法名:GetNeedSumColumnCollection
    /// 说明:获得默认栏目设置需要统计的栏目
    /// 创建时间:2010.09.21
    /// 调用人:检索业务操作
    /// 参数:
    /// strUserID:用户编码
    /// strColumnSetSolutionName:栏目主表名称
    /// 返回:需要统计的栏目数组
    /// </summary>
    /// <returns></returns>
    public static string[] GetNeedSumColumnCollection(string strUserId, string strColumnSetSolutionName)
    {
        IsSessionExpireLogic();
        // Returns the service's array as it is.
        return columnSetService.GetNeedSumColumnCollection(strUserId, strColumnSetSolutionName);
    }
    #endregion

    #region 从栏目设计中取出默认排序，以字符串形式返回
    /// <summary>
    /// 方法名:GetSortClauseFromColumnSet
    /// 说明:从栏目设计中取出默认排序，以字符串形式返回
    /// 创建时间:2010.09.21
    /// 调用人:检索业务操作
    /// 参数:
    /// strUserID:用户编码
    /// strColumnSetSolutionName:栏目主表名称
    /// 返回:排序server语法
    /// </summary>
    /// <returns></returns>
    public static string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, bool brackets)
    {
        IsSessionExpireLogic();
        // brackets is passed on untouched; this helper adds nothing to the returned clause.
        return columnSetService.GetSortClauseFromColumnSet(strUserId, strColumnSetSolutionName, brackets);
    }

    /// <summary>
    /// 从栏目设计中取出默认排序 传入查询方案ID，以字符串形式返回
    /// </summary>
    /// <param name="strUserId">操作员ID</param>
    /// <param name="strColumnSetSolutionName">栏目方案码</param>
    /// <param name="brackets">是否加中括号</param>
    /// <param name="idSearchPlan">查询方案ID</param>
    /// <returns></returns>
    public static string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, bool brackets, int idSearchPlan)
    {
        IsSessionExpireLogic();
        // Same below-1 rule as the other plan overloads: 0 or negatives use the call without a
        // plan.
        if (idSearchPlan < 1)
        {
            return columnSetService.GetSortClauseFromColumnSet(strUserId, strColumnSetSolutionName, brackets);
        }
        return columnSetService.GetSortClauseFromColumnSet(strUserId, strColumnSetSolutionName, brackets, idSearchPlan);
    }

    /// <summary>
    /// 方法名:GetSortClauseFromColumnSet
    /// 说明:从栏目设计中取出默认排序，以字符串形式返回
    /// 创建时间:2010.09.21
    /// 调用人:检索业务操作
    /// 参数:
    /// strUserID:用户编码
    /// strColumnSetSolutionName:栏目主表名称
    /// strDTOName:DTO名称
    /// 返回:排序server语法
    /// </summary>
    /// <returns></returns>
    public static string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, string strDTOName, bool brackets)
    {
        IsSessionExpireLogic();
        return columnSetService.GetSortClauseFromColumnSet(strUserId, strColumnSetSolutionName, strDTOName, brackets);
    }

    /// <summary>
    /// 方法名:GetSortClauseFromColumnSet
    /// 说明:从栏目设计中取出默认排序，以字符串形式返回
    /// 创建时间:2010.09.21
    /// 调用人:检索业务操作
    /// 参数:
    /// strUserID:用户编码
    /// strColumnSetSolutionName:栏目主表名称
    /// 返回:排序server语法
    /// </summary>
    /// <returns></returns>
    public static string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName)
    {
        IsSessionExpireLogic();
        // This overload takes no brackets argument and leaves that choice to the service call.
        return columnSetService.GetSortClauseFromColumnSet(strUserId, strColumnSetSolutionName);
    }
    /// <summary>
    /// 方法名:GetSortClauseFromColumnSet
    /// 说明:从栏目设计中取出默认排序，以字符串形式返回
    /// 创建时间:2010.09.21
    /// 调用人:检索业务操作
    /// 参数:
    /// strUserID:用户编码
    /// strColumnSetSolutionName:栏目主表名称
    /// strDTOName:DTO名称
    /// 返回:排序server语法
    /// </summary>
    /// <returns></returns>
    public static string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, string strDTOName)
    {
        IsSessionExpireLogic();
        return columnSetService.GetSortClauseFromColumnSet(strUserId, strColumnSetSolutionName, strDTOName);
    }

    /// <summary>
    /// 从栏目设计中取出默认排序 传入查询方案ID，以字符串形式返回
    /// </summary>
    /// <param name="strUserId">操作员ID</param>
    /// <param name="strColumnSetSolutionName">栏目方案码</param>
    /// <param name="strDTOName">DTO名称</param>
    /// <param name="idSearchPlan">查询方案ID</param>
    /// <returns></returns>
    public static string GetSortClauseFromColumnSet(string strUserId, string strColumnSetSolutionName, string strDTOName, int idSearchPlan)
    {
        IsSessionExpireLogic();
        // Same below-1 fallback, here to the DTO-name call without a plan.
        if (idSearchPlan < 1)
        {
            return columnSetService.GetSortClauseFromColumnSet(strUserId, strColumnSetSolutionName, strDTOName);
        }
        return columnSetService.GetSortClauseFromColumnSet(strUserId, strColumnSetSolutionName, strDTOName, idSearchPlan);
    }
    #endregion

    #region 获取UFTable格式栏目设置栏目信息

    /// <summary>
    /// 获取UFTable格式栏目设置栏目信息
    /// </summary>
    /// <param name="strUserID">用户编码</param>
    /// <param name="strColumnSetSolutionName">栏目方案码</param>
    /// <returns></returns>
    public static UFTable GetColumnSetFieldsInfo(string strUserID, string strColumnSetSolutionName)
    {
        IsSessionExpireLogic();
        // Asks the service with the final flag true, where the grid builders pass false, and with
        // null for the category, must-show field, account and business code.
        return columnSetService.GetGridValidFieldsInfor(null, strUserID, strColumnSetSolutionName, null, null, null, true);
    }

    /// <summary>
    /// 获取栏目设置中的栏目信息 传入查询方案ID
    /// </summary>
    /// <param name="strUserID">用户编码</param>
    /// <param name="strColumnSetSolutionName">栏目方案码</param>
    /// <param name="idSearchPlan">查询方案ID</param>
    /// <returns></returns>
    public static UFTable GetColumnSetFieldsInfo(string strUserID, string strColumnSetSolutionName, int idSearchPlan)
    {
        IsSessionExpireLogic();
        UFTable resTable = null;
        if (idSearchPlan < 1)
        {
            // Plan ids below 1 make this identical to the two-argument overload.
            resTable = columnSetService.GetGridValidFieldsInfor(null, strUserID, strColumnSetSolutionName, null, null, null, true);
        }
        else
        {
            resTable = columnSetService.GetGridValidFieldsInfor(null, strUserID, strColumnSetSolutionName, null, null, null, true, idSearchPlan);
        }
        return resTable;
    }

    /// <summary>
    /// Like the overload above, but bizCode goes into the business-code position instead of null.
    /// </summary>
    public static UFTable GetColumnSetFieldsInfo(string strUserID, string strColumnSetSolutionName, string bizCode, int idSearchPlan)
    {
        IsSessionExpireLogic();
        UFTable resTable = null;
        if (idSearchPlan < 1)
        {
            resTable = columnSetService.GetGridValidFieldsInfor(null, strUserID, strColumnSetSolutionName, null, null, bizCode, true);
        }
        else
        {
            resTable = columnSetService.GetGridValidFieldsInfor(null, strUserID, strColumnSetSolutionName, null, null, bizCode, true, idSearchPlan);
        }
        return resTable;
    }
    #endregion

    #region 根据栏目设计取数据

    /// <summary>
    /// 方法名:GetDataByColumnSet
    /// 说明:根据栏目设计取数据
    /// 创建时间:2010.09.21
    /// 调用人:检索业务操作
    /// 参数:
    /// strColumnSetSolutionName:栏目主表名称
    /// strCategoryData:数据类别
    /// 返回:DATATABLE
    /// </summary>
    /// <returns></returns>
    public static UFTable GetDataByColumnSet(string strColumnSetSolutionName, string strCategoryData
        , string strWhere, int intCurrentPage, int intPageSize)
    {
        IsSessionExpireLogic();
        // Fills a DataParas with fixed values for everything except the column-set key, data
        // category, filter and paging, and asks the reference-set service for the grid table.
        DataParas p = new DataParas();
        p.DataSourceKey = string.Empty;//显示全部数据,人在界面上进行过滤
        p.CategoryData = strCategoryData;
        p.CategoryTree = string.Empty;
        // The user id sent is always the literal "admin", not the session user checked above.
        p.UserId = "admin";
        p.ColumnKey = strColumnSetSolutionName;
        p.MustShowField = string.Empty;
        p.CodeFilterValue = string.Empty;
        p.RefControlText = string.Empty;
        p.Where = strWhere;
        // Paging stays on: IsLoadAll is false, and the page number and page size come from the
        // caller.
        p.IsLoadAll = false;
        p.IsSelectGrid = true;
        p.CurrentPage = intCurrentPage;
        p.PageSize = intPageSize;
        p.IsFirst = false;
        p.DBAccount = string.Empty;
        p.Search = string.Empty;
        p.Mode = "3";

        // The UFTable is returned without rounding or boolean formatting; callers can run
        // FormatGridDataByColumnSet on it afterwards.
        return refSetService.GetRefGridTable(p);
    }

    #endregion

    #region 根据栏目设置中的栏目方案 设置栏目的显示属性
    public static bool SetColumnSetFieldDisplayValue(string strSolutionName, string strFieldName, bool blnDisplay)
    {
        IsSessionExpireLogic();
        // A grid built earlier is not updated by this call; SetGridColumns asks the service afresh
        // each time it runs.
        return columnSetService.SetColumnSetFieldDisplayValue(strSolutionName, strFieldName, blnDisplay);
    }
    #endregion

    #region 根据栏目设置中的栏目方案 设置栏目的系统属性
    public static bool SetColumnSetFieldSystemValue(string strSolutionName, string strFieldName, bool blnIsSystem)
    {
        IsSessionExpireLogic();
        // SetGridColumns builds any row whose IsSystem is true as hidden and untotaled, because
        // that test skips the Display, MustSelect and IsTotal flags.
        return columnSetService.SetColumnSetFieldSystemValue(strSolutionName, strFieldName, blnIsSystem);
    }
    #endregion

    #region 根据栏目设置，构造dto查询用的语句
    /// <summary>
    /// 根据栏目设置，构造dto查询用的语句
    /// </summary>
    /// <param name="strDtoName"></param>
    /// <param name="strSolutionName"></param>
    /// <param name="strBussCode"></param>
    /// <returns></returns>
    public static string GetSelectFieldsByColumnSet(string strDtoName, string strSolutionName, string strBussCode)
    {
        IsSessionExpireLogic();
        // Returns the service's select-field text as it is.
        return columnSetService.GetSelectFieldsByColumnSet(strDtoName, strSolutionName, strBussCode);
    }

    /// <summary>
    /// 根据栏目设置，构造dto查询用的语句 传入查询方案ID
    /// </summary>
    /// <param name="strDtoName"></param>
    /// <param name="strSolutionName"></param>
    /// <param name="strBussCode"></param>
    /// <returns></returns>
    public static string GetSelectFieldsByColumnSet(string strDtoName, string strSolutionName, string strBussCode, int idSearchPlan)
    {
        IsSessionExpireLogic();
        // Same below-1 fallback to the plan-less service call.
        if (idSearchPlan < 1)
        {
            return columnSetService.GetSelectFieldsByColumnSet(strDtoName, strSolutionName, strBussCode);
        }

        return columnSetService.GetSelectFieldsByColumnSet(strDtoName, strSolutionName, strBussCode, idSearchPlan);
    }
    #endregion

    #region 根据栏目设置中的栏目方案 对字段进行栏目精度格式化

    /// <summary>
    /// 根据栏目设置中的栏目方案 设置栏目的精度
    /// </summary>
    /// <param name="strSolutionName"></param>
    /// <param name="strFieldName"></param>
    /// <param name="intPrecision"></param>
    /// <returns></returns>
    public static bool SetColumnSetFieldPrecisionValue(string strSolutionName, string strFieldName, int intPrecision)
    {
        IsSessionExpireLogic();
        // The precision value is passed on unchanged; this helper makes no range check.
        return columnSetService.SetColumnSetFieldPrecisionValue(strSolutionName, strFieldName, intPrecision);
    }

    /// <summary>
    /// 根据栏目设置中的栏目方案 对数据进行格式化
    /// </summary>
    /// <param name="ut"></param>
    /// <param name="strColumnSetSolutionName"></param>
    /// <returns></returns>
    public static UFTable FormatPrecisionFieldsDataByColumnSet(UFTable ut, string strColumnSetSolutionName)
    {
        IsSessionExpireLogic();
        // The DataTable overload edits rows in place and returns the same table, so the assignment
        // keeps the reference the same; ut must not be null.
        ut.DataTable = FormatPrecisionFieldsDataByColumnSet(ut.DataTable, strColumnSetSolutionName);
        return ut;
    }

    /// <summary>
    /// 对数据进行格式化
    /// </summary>
    /// <param name="dt"></param>
    /// <param name="strColumnSetSolutionName"></param>
    /// <returns></returns>
    public static DataTable FormatPrecisionFieldsDataByColumnSet(DataTable dt, string strColumnSetSolutionName)
    {
        IsSessionExpireLogic();
        // The service returns field/precision pairs, whose keys may be dotted field names; the
        // precision values are parsed as integers further down.
        NameValueCollection nvcPrecisionFields = columnSetService.GetColumnSetPrecisionFields(strColumnSetSolutionName);

        // Rows form the outer loop and precision fields the inner one, so each precision text is
        // parsed again for every row.
        foreach (DataRow dataRow in dt.Rows)
        {
            foreach (string str in nvcPrecisionFields.AllKeys)
            {
                string str_Replaced = str.Replace('.', '_');
                // Columns are found by the underscore form of the key. Missing columns and empty
                // cells are skipped, so DBNull values stay DBNull.
                if (!dt.Columns.Contains(str_Replaced) || dataRow[str_Replaced].ToString() + string.Empty == string.Empty)
                {
                    continue;
                }
                int intScale = 0;
                try
                {
                    // Any parse failure, including an empty or non-numeric precision, is rethrown
                    // with the preset-data message plus the original message; the original
                    // exception is not kept as InnerException.
                    intScale = int.Parse(nvcPrecisionFields.Get(str));
                }
                catch (Exception e)
                {
                    throw new Exception("栏目表的[Precision]字段预置数据错误! " + e.Message);
                }

                // The cell text is parsed with decimal.Parse in the current culture and rounded
                // with decimal.Round, which rounds halves to even: 3.14159 at scale 2 gives 3.14,
                // 2.125 gives 2.12 and 2.135 gives 2.14. Scales outside 0 to 28 throw
                // ArgumentOutOfRangeException, and non-numeric text throws FormatException.
                dataRow[str_Replaced] = decimal.Round(decimal.Parse(dataRow[str_Replaced].ToString()), intScale);
            }
        }

        // The same instance as dt, edited in place.
        return dt;
    }
    #endregion

    #region 根据栏目设计中的栏目方案,字段是一个布尔类型时,去栏目设计中的布尔状态字符串设置 进行格式化
    public static UFTable FormatBooleanFieldsDataByColumnSet(string strUserID, string strColumnSetSolutionName, UFTable utData)
    {
        IsSessionExpireLogic();
        // Loads the user's column settings with the final flag false, like the grid builders, and
        // null for the other filters; only these settings come from the service, not the data
        // being formatted.
        UFTable utColumnSetInfo = columnSetService.GetGridValidFieldsInfor(null, strUserID, strColumnSetSolutionName, null, null, null, false);

        DataTable dtData = utData.DataTable;
        // Clone copies the schema only. Target columns are switched to string before any rows
        // exist, because DataColumn.DataType can't be changed once a table holds data.
        DataTable dtNewData = dtData.Clone();
        // Two arrays indexed by column position: the first holds each mapped column's BooleanTxt,
        // the second marks with "1" the columns to rewrite.
        string[] strGuageNullFlag = new string[dtData.Columns.Count];
        string[] strNullFlag = new string[dtData.Columns.Count];

        bool blnColumn;
        // For each data column, the settings rows are scanned for the same field with
        // NeedReSetBooleanTxt set; the first such row supplies the display text.
        for (int intColIndex = 0; intColIndex < dtNewData.Columns.Count; intColIndex++)
        {
            blnColumn = false;
            foreach (DataRow dataRow in utColumnSetInfo.DataTable.Rows)
            {
                // Both sides have dots replaced by underscores, so a data column "a_b" matches a
                // setting for "a.b". The comparison is case-sensitive.
                if (dtData.Columns[intColIndex].ColumnName.Replace('.', '_') == dataRow["Field"].ToString().Replace('.', '_'))
                {
                    // The flag counts as set for "TRUE" in any case or "1", so a boxed bool true
                    // (text "True") and an integer 1 both match. A matching row with the flag off
                    // is passed over and the scan goes on.
                    if (dataRow["NeedReSetBooleanTxt"].ToString().ToUpper() == "TRUE" || dataRow["NeedReSetBooleanTxt"].ToString().ToUpper() == "1")
                    {
                        blnColumn = true;
                        strGuageNullFlag[intColIndex] = dataRow["BooleanTxt"].ToString();
                        break;
                    }
                }
            }
            if (blnColumn)
            {
                // Only mapped columns become strings; all other columns keep their type.
                dtNewData.Columns[intColIndex].DataType = System.Type.GetType("System.String");
                strNullFlag[intColIndex] = "1";
            }
        }

        // ImportRow copies each row into the string-typed clone, so boolean values arrive as text
        // such as "True" or "False", and the source table is left unchanged.
        foreach (DataRow dataRow in dtData.Rows)
        {
            dtNewData.ImportRow(dataRow);
        }

        for (int intColIndex = 0; intColIndex < dtNewData.Columns.Count; intColIndex++)
        {
            if (strNullFlag[intColIndex] == "1")
            {
                foreach (DataRow dataRow in dtNewData.Rows)
                {
                    // A blank BooleanTxt, or one without "|", clears every value in that column to
                    // empty text, whatever it held.
                    if (strGuageNullFlag[intColIndex].Trim() + string.Empty == string.Empty || strGuageNullFlag[intColIndex].IndexOf("|") == -1)
                    {
                        dataRow[intColIndex] = string.Empty;
                    }
                    else
                    {
                        // The text is split on "|": with "Yes|No", true or 1 values become "Yes"
                        // and false or 0 values become "No". With more than two parts, e.g.
                        // "Y|N|?", true still takes the first part but false becomes empty. Values
                        // that are neither, such as an empty cell, stay as they are.
                        string[] strChangeString = strGuageNullFlag[intColIndex].Split('|');
                        if (dataRow[intColIndex].ToString().ToUpper() == "TRUE" || dataRow[intColIndex].ToString().ToUpper() == "1")
                        {
                            dataRow[intColIndex] = strChangeString[0];
                        }
                        if (dataRow[intColIndex].ToString().ToUpper() == "FALSE" || dataRow[intColIndex].ToString().ToUpper() == "0")
                        {
                            if (strChangeString.Length == 2)
                            {
                                dataRow[intColIndex] = strChangeString[1];
                            }
                            else
                            {
                                dataRow[intColIndex] = string.Empty;
                            }
                        }
                    }
                }
            }
        }

        // The UFTable now holds the new table; the DataTable it held before is not modified, so
        // other references to it still see the raw boolean values.
        utData.DataTable = dtNewData;
        return utData;
    }
    #endregion

    #region 根据栏目设置中的栏目方案 获取控制的栏目传送信息，并格式化DataTable格式返回回存业务
    /// <summary>
    /// 根据栏目设置中的栏目方案 获取控制的栏目传送信息，并格式
    /// </summary>
    /// <param name="ut"></param>
    /// <param name="strColumnSetSolutionName"></param>
    /// <returns></returns>
    public static UFTable FormatGridDataByColumnSet(UFTable ut, string strUserID, string strColumnSetSolutionName)
    {
        // Rounding runs before the boolean step, while the columns still hold their original
        // values; in the reverse order, a column that is both rounded and mapped would hold
        // display text that decimal.Parse can't read. Both helpers update ut itself, so their
        // return values aren't needed and the same ut is returned.
        IsSessionExpireLogic();
        //格式化浮点型
        FormatPrecisionFieldsDataByColumnSet(ut, strColumnSetSolutionName);
        //格式化布尔型
        FormatBooleanFieldsDataByColumnSet(strUserID, strColumnSetSolutionName, ut);

        return ut;
    }
    #endregion
    /// <summary>
    /// Treats a missing user, or a null, empty or whitespace UserID in TPContext.Current, as an
    /// expired session.
    /// </summary>
    private static void IsSessionExpireLogic()
    {
        if (string.IsNullOrWhiteSpace(TPContext.Current.User?.UserID))
        {
            // Response.Redirect with only a URL ends the current response by default, so the
            // caller's code after the check does not run. The relative path is resolved against
            // the requested page's folder.
            HttpContext.Current.Response.Redirect("login.aspx");
        }
    }
}
