/*
 * Builds the report page's client-side toolbar and its three right-click menus (table, row and
 * column) from the operation table returned by IOperationService, then emits JavaScript that
 * creates them. The operation rows are first shaped into a ToolButtonInfo tree by
 * ConvertTableToList and StructBtnList. The tree is then trimmed by operator type, account options
 * and the IsCarryPerioded and toDispplayMcButton state, turned into ToolbarItemInfo objects and
 * registered as one startup script. The same operation table feeds CreatePopMenu, which fills the
 * fields tablePopMenuString, rowPopMenuString and colPopMenuString with script text for the
 * client. InitPageData picks between loading template data and report data according to
 * CurrentOperatorType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.IO;
using System.Data;
using System.Text;
using Ufida.T.Display.AssemblyWrap;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Web;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Aop;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.Config;
using Ufida.T.SM.DTO;
using Ufida.T.BAP.Interface;
using AjaxPro;
using Ufida.T.Application;
using Ufida.T.EAP.UIP;
using Ufida.T.EAP.Web.UI;
using Ufida.T.EAP.Web.PageController;
using Ufida.T.Account.Interface;
using Ufida.T.Account.Interface.DTO;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.Logging;
using Ufida.T.GL.Interface;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Data;
using Ufida.T.TUFO.FormReport.Data.UserTemplate;
using Ufida.T.TUFO.FormReport.PageObjectModel;
using Ufida.T.SM.IUAP.Org;
using Ufida.T.SM.IUAP.Org.DTO;
using Ufida.T.TUFO.FormReport.Data.XmlSerialize;
using Ufida.T.SM.AccountOption.Interface;

/// <summary>
/// 报表专用
/// </summary>
public partial class FormReport_ReportPage : Ufida.T.TUFO.FormReport.UIP.FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    #region  工具栏
    /// <summary>
    /// Builds the toolbar for template editing: fetches the operation table for the current menu
    /// code, builds the popup menus from it, then maps up to three levels of ToolButtonInfo into
    /// ToolbarItemInfo and registers the resulting script.
    /// </summary>
    private void InitTemplateToolBar()
    {

        IOperationService _IOperationService =
            ServiceFactory.getService() as IOperationService;
        string TableCode = CreateMenuCodeForMenu();
        // The table code is FIR03 or FIR04, depending on operator type; 2 is passed through
        // unchanged. The same UFTable feeds both the toolbar tree and the popup menus.
        UFTable _UFTable = _IOperationService.GetOperation(TableCode, 2);
        List<ToolButtonInfo> buttons = this.ConvertTableToList(_UFTable);
        // The popup menu strings are built before the toolbar and do not depend on the toolbar
        // loop, so the fields are filled even when the button list comes back empty.
        CreatePopMenu(_UFTable, ReportFlagDTO.REPORT_TEMPLATE);
        // With a null or empty list no toolbar script is registered at all, so the client
        // container is left without a toolbar.
        if (buttons != null && buttons.Count > 0)
        {
            Ufida.T.BAP.Web.CustomItemUiFunction ciui = new Ufida.T.BAP.Web.CustomItemUiFunction();
            foreach (ToolButtonInfo item in buttons)
            {
                Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo barinfo = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
                barinfo.Enable = true;
                barinfo.HasEvent = true;
                barinfo.Text = item.Title;
                barinfo.Id = item.Name;
                barinfo.Visible = true;

                // Second-level entries become drop-down items of the top-level bar item;
                // barinfo.Items stays unset for top-level buttons without children.
                if (item.Items.Count > 0)
                {
                    barinfo.Items = new List<Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo>();
                    int i = 0;
                    foreach (ToolButtonInfo itemsub in item.Items)
                    {
                        Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo barsubinfo = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
                        barsubinfo.Enable = true;
                        barsubinfo.HasEvent = true;
                        barsubinfo.Text = itemsub.Title;
                        barsubinfo.Id = itemsub.Name;
                        barsubinfo.Visible = true;

                        //进入帐套直接显示报表进来对按钮显示的控制
                        if (this.IsCarryPerioded)
                        {
                            // After period carry-forward only the export-to-Cell, print preview,
                            // print, exit and find items stay visible; every other second-level
                            // item is hidden but still sent to the client.
                            barsubinfo.Visible = false;
                            if (itemsub.Name == "ExportToCell" || itemsub.Name == "PrintView" || itemsub.Name == "Print" || itemsub.Name == "Exit" || itemsub.Name == "Find")
                            {
                                barsubinfo.Visible = true;
                            }
                        }

                        barinfo.Items.Add(barsubinfo);
                        // i counts the position of itemsub in item.Items, so item.Items[i] is the
                        // same object as itemsub; its own children become a third menu level under
                        // barsubinfo.
                        if (item.Items[i].Items.Count > 0 && i < item.Items.Count)
                        {
                            barsubinfo.Items = new List<Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo>();
                            foreach (ToolButtonInfo cm in item.Items[i].Items)
                            {
                                Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo menuitem = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
                                menuitem.Enable = true;
                                menuitem.HasEvent = true;
                                menuitem.Text = cm.Title;
                                menuitem.Id = cm.Name;
                                menuitem.Visible = true;

                                barsubinfo.Items.Add(menuitem);
                            }
                        }

                        //或得索引从item.Items中获取
                        i++;
                    }
                }
                ciui.AddItem(barinfo);
            }

            // GetScript serializes every item added through AddItem; the string is inserted as the
            // third argument of Toolbar.Create.
            string toolbar_js = ciui.GetScript();

            // Besides creating the toolbar in 'toolbarContainer' with 'MenuBar_Click_Handler' as
            // click handler, the script declares a global toDispplayMcButton holding the server
            // flag as a true or false literal.
            string initunidentity = @"$T.Bap.UI.Toolbar.Create('toolbarContainer','MenuBar_Click_Handler',{0});var toDispplayMcButton={1};";
            initunidentity = string.Format(initunidentity, toolbar_js, (toDispplayMcButton ? "true" : "false"));
            // The key "__toolbar" is shared with InitReportDataToolBar; ASP.NET ignores a second
            // startup script with the same type and key, so only the first toolbar registered on a
            // request takes effect.
            this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "__toolbar", initunidentity, true);
        }
    }

    /// <summary>
    /// Rebuilds all three popup menus from one operation table: table menu, row menu and column
    /// menu, in that order. Each call writes its own field and does not depend on the others.
    /// </summary>
    private void CreatePopMenu(UFTable _UFTable, ReportFlagDTO reportFlag)
    {

        CreateTablePopMenu(_UFTable, ReportFlagDTO.REPORT_TEMPLATE);
        CreateRowPopMenu(_UFTable, ReportFlagDTO.REPORT_TEMPLATE);
        CreateColPopMenu(_UFTable, ReportFlagDTO.REPORT_TEMPLATE);

    }

    /// <summary>
    /// Scans every operation row and maps known OperationName values (case-insensitive) to fixed
    /// IDs in the 1000s. iMenuID holds the last assigned ID across rows and drives separators: when
    /// it equals the ID that ends a group (1003, 1011, 1017 or 1013), it moves to the next ID and
    /// an empty-text entry is added. For example, a "past" row sets 1003, and the same iteration
    /// adds separator 1004.
    /// </summary>
    private void CreateTablePopMenu(UFTable _UFTable, ReportFlagDTO reportFlag)
    {
        int iMenuID = 1001;
        Dictionary<int, string> dicMenuItems = new Dictionary<int, string>();
        foreach (DataRow dr in _UFTable.DataTable.Rows)
        {
            // Cut and copy appear only when toDispplayMcButton is true; paste and the entries
            // after it are offered regardless.
            if (toDispplayMcButton)
            {
                if (string.Compare(dr["OperationName"].ToString(), "cut", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1001;
                    // Dictionary.Add throws ArgumentException on a repeated key, so the operation
                    // table must hold at most one row per recognized OperationName.
                    dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                }

                if (string.Compare(dr["OperationName"].ToString(), "copy", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1002;
                    dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                }
            }

            if (string.Compare(dr["OperationName"].ToString(), "past", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1003;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            // After the separator, iMenuID becomes 1004, so later rows no longer match 1003 and
            // the separator is added once per paste match.
            if (iMenuID == 1003)
            {
                iMenuID = 1004;
                dicMenuItems.Add(iMenuID, string.Empty);
            }

            if (string.Compare(dr["OperationName"].ToString(), "ClearText", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1005;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (string.Compare(dr["OperationName"].ToString(), "ClearFormat", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1010;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (string.Compare(dr["OperationName"].ToString(), "ClearAll", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1011;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (iMenuID == 1011)
            {
                iMenuID = 1012;
                dicMenuItems.Add(iMenuID, string.Empty);
            }

            if (string.Compare(dr["OperationName"].ToString(), "FormatPaint", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1013;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            // Formula and delete-formula entries (1016, 1017) and their separator 1018 exist only
            // for managers.
            if (this.CurrentOperatorType == OperatorType.Manager)
            {
                if (string.Compare(dr["OperationName"].ToString(), "Formula", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1016;
                    dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                }

                if (string.Compare(dr["OperationName"].ToString(), "DelFormula", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1017;
                    dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                }

                if (iMenuID == 1017)
                {
                    iMenuID = 1018;
                    dicMenuItems.Add(iMenuID, string.Empty);
                }
            }
            else
            {
                // Non-managers get separator 1014 after format painter instead, because their menu
                // has no formula group to close.
                if (iMenuID == 1013)
                {
                    iMenuID = 1014;
                    dicMenuItems.Add(iMenuID, string.Empty);
                }
            }

            if (string.Compare(dr["OperationName"].ToString(), "CellProperty", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1020;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            // 1315 and 1316 are the two keys CreateAMenu and CreateAMenu_New treat as link
            // entries; their IDs leave a gap after cell property at 1020.
            if (string.Compare(dr["OperationName"].ToString(), "LinkQuery", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1315;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (string.Compare(dr["OperationName"].ToString(), "LinkDetail", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1316;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }
        }

        // Entries are added in table-row order, so they are sorted by ID first; the numeric ID
        // order fixes the menu order and the separator positions.
        tablePopMenuString = this.CreateAMenu(SortMenu(dicMenuItems));
    }

    /// <summary>
    /// Row menu in the 1100 range, built the same way as the table menu: cut and copy gated by
    /// toDispplayMcButton, then paste, manager-only insert, delete and append, row height, hide and
    /// show, and cell property.
    /// </summary>
    private void CreateRowPopMenu(UFTable _UFTable, ReportFlagDTO reportFlag)
    {
        int iMenuID = 1100;
        Dictionary<int, string> dicMenuItems = new Dictionary<int, string>();

        foreach (DataRow dr in _UFTable.DataTable.Rows)
        {
            if (toDispplayMcButton)
            {
                if (string.Compare(dr["OperationName"].ToString(), "cut", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1101;
                    dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                }

                if (string.Compare(dr["OperationName"].ToString(), "copy", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1102;
                    dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                }
            }

            if (string.Compare(dr["OperationName"].ToString(), "past", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1103;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (iMenuID == 1103)
            {
                iMenuID = 1104;
                dicMenuItems.Add(iMenuID, string.Empty);
            }

            // For insert, delete and append rows the menu text is the parent operation's Title
            // followed by the row's own Title. For example, parent title P and row title Q give
            // "PQ". When no row has Id equal to parentId, the row's own Title is used alone.
            string parentId = string.Empty;
            if (this.CurrentOperatorType == OperatorType.Manager)
            {
                if (string.Compare(dr["OperationName"].ToString(), "InsertRow", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1105;
                    parentId = dr["parentId"].ToString();
                    // Select uses DataTable filter-expression syntax, so parentId is placed inside
                    // single quotes as a string literal compared with the Id column.
                    DataRow[] drPs = _UFTable.DataTable.Select(" Id='" + parentId + "'");
                    if (drPs != null && drPs.Length > 0)
                    {
                        dicMenuItems.Add(iMenuID, drPs[0]["Title"].ToString()
                            + dr["Title"].ToString());
                    }
                    else
                    {
                        dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                    }
                }

                if (string.Compare(dr["OperationName"].ToString(), "DelRow", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1106;
                    parentId = dr["parentId"].ToString();
                    DataRow[] drPs = _UFTable.DataTable.Select(" Id='" + parentId + "'");
                    if (drPs != null && drPs.Length > 0)
                    {
                        dicMenuItems.Add(iMenuID, drPs[0]["Title"].ToString()
                            + dr["Title"].ToString());
                    }
                    else
                    {
                        dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                    }
                }

                if (string.Compare(dr["OperationName"].ToString(), "AppendRow", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1107;
                    parentId = dr["parentId"].ToString();
                    DataRow[] drPs = _UFTable.DataTable.Select(" Id='" + parentId + "'");
                    if (drPs != null && drPs.Length > 0)
                    {
                        dicMenuItems.Add(iMenuID, drPs[0]["Title"].ToString()
                            + dr["Title"].ToString());
                    }
                    else
                    {
                        dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                    }
                }

                // Separator 1108 follows append row and is only reachable in the manager branch,
                // since 1107 is only assigned there.
                if (iMenuID == 1107)
                {
                    iMenuID = 1108;
                    dicMenuItems.Add(iMenuID, string.Empty);
                }

            }

            if (string.Compare(dr["OperationName"].ToString(), "RowHeight", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1109;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (string.Compare(dr["OperationName"].ToString(), "FitRowHeight", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1110;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            // 1111 separates the height pair from the hide and show pair; 1114 below separates
            // that pair from cell property.
            if (iMenuID == 1110)
            {
                iMenuID = 1111;
                dicMenuItems.Add(iMenuID, string.Empty);
            }

            if (string.Compare(dr["OperationName"].ToString(), "SetRowHidden", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1112;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (string.Compare(dr["OperationName"].ToString(), "SetRowVisible", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1113;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            // 1112 and 1113 (hide and show row) are the keys CreateAMenu marks with the hidden and
            // unhidden flags.
            if (iMenuID == 1113)
            {
                iMenuID = 1114;
                dicMenuItems.Add(iMenuID, string.Empty);
            }

            if (string.Compare(dr["OperationName"].ToString(), "CellProperty", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1115;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }
        }

        rowPopMenuString = this.CreateAMenu(SortMenu(dicMenuItems));
    }

    /// <summary>
    /// Column menu in the 1200 range; same layout and separator rules as the row menu, with insert,
    /// delete and append column limited to managers.
    /// </summary>
    private void CreateColPopMenu(UFTable _UFTable, ReportFlagDTO reportFlag)
    {
        // The start value 1201 matches no separator trigger (1203, 1207, 1210, 1213), so no
        // separator is added before the first matched operation.
        int iMenuID = 1200 + 1;
        string parentId = string.Empty;
        Dictionary<int, string> dicMenuItems = new Dictionary<int, string>();
        foreach (DataRow dr in _UFTable.DataTable.Rows)
        {

            if (toDispplayMcButton)
            {
                if (string.Compare(dr["OperationName"].ToString(), "cut", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1201;
                    dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                }

                if (string.Compare(dr["OperationName"].ToString(), "copy", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1202;
                    dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                }
            }

            if (string.Compare(dr["OperationName"].ToString(), "past", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1203;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            // Moves to 1204 and adds the separator once, right after paste, as in the other two
            // menus.
            if (iMenuID == 1203)
            {
                iMenuID = 1204;
                dicMenuItems.Add(iMenuID, string.Empty);
            }

            if (this.CurrentOperatorType == OperatorType.Manager)
            {
                if (string.Compare(dr["OperationName"].ToString(), "InsertCol", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1205;
                    parentId = dr["parentId"].ToString();
                    DataRow[] drPs = _UFTable.DataTable.Select(" Id='" + parentId + "'");
                    if (drPs != null && drPs.Length > 0)
                    {
                        dicMenuItems.Add(iMenuID, drPs[0]["Title"].ToString()
                            + dr["Title"].ToString());
                    }
                    else
                    {
                        dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                    }
                }

                if (string.Compare(dr["OperationName"].ToString(), "DelCol", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1206;
                    parentId = dr["parentId"].ToString();
                    DataRow[] drPs = _UFTable.DataTable.Select(" Id='" + parentId + "'");
                    if (drPs != null && drPs.Length > 0)
                    {
                        dicMenuItems.Add(iMenuID, drPs[0]["Title"].ToString()
                            + dr["Title"].ToString());
                    }
                    else
                    {
                        dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                    }
                }

                if (string.Compare(dr["OperationName"].ToString(), "AppendCol", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    iMenuID = 1207;
                    parentId = dr["parentId"].ToString();
                    DataRow[] drPs = _UFTable.DataTable.Select(" Id='" + parentId + "'");
                    if (drPs != null && drPs.Length > 0)
                    {
                        dicMenuItems.Add(iMenuID, drPs[0]["Title"].ToString()
                            + dr["Title"].ToString());
                    }
                    else
                    {
                        dicMenuItems.Add(iMenuID, dr["Title"].ToString());
                    }
                }

                if (iMenuID == 1207)
                {
                    iMenuID = 1208;
                    dicMenuItems.Add(iMenuID, string.Empty);
                }

            }

            if (string.Compare(dr["OperationName"].ToString(), "ColWidth", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1209;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (string.Compare(dr["OperationName"].ToString(), "FitColWidth", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1210;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (iMenuID == 1210)
            {
                iMenuID = 1211;
                dicMenuItems.Add(iMenuID, string.Empty);
            }

            if (string.Compare(dr["OperationName"].ToString(), "SetColHidden", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1212;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (string.Compare(dr["OperationName"].ToString(), "SetColVisible", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1213;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }

            if (iMenuID == 1213)
            {
                iMenuID = 1214;
                dicMenuItems.Add(iMenuID, string.Empty);
            }

            if (string.Compare(dr["OperationName"].ToString(), "CellProperty", StringComparison.OrdinalIgnoreCase) == 0)
            {
                iMenuID = 1215;
                dicMenuItems.Add(iMenuID, dr["Title"].ToString());
            }
        }

        colPopMenuString = this.CreateAMenu(SortMenu(dicMenuItems));
    }

    /// <summary>
    /// Returns a new dictionary whose entries were inserted in ascending key order. CreateAMenu and
    /// CreateAMenu_New enumerate it in that order. For example, keys {1020, 1003, 1004, 1001} come
    /// out as 1001, 1003, 1004, 1020.
    /// </summary>
    private Dictionary<int, string> SortMenu(Dictionary<int, string> dicItems)
    {
        string[] skeys = new string[dicItems.Count];
        int[] ikeys = new int[dicItems.Count];
        dicItems.Keys.CopyTo(ikeys, 0);
        dicItems.Values.CopyTo(skeys, 0);
        // Array.Sort(keys, items) sorts ikeys ascending and moves skeys in step. The loop below
        // looks values up by key, so only the sorted ikeys order is used.
        Array.Sort(ikeys, skeys);

        Dictionary<int, string> dicNewItems = new Dictionary<int, string>();
        for (int i = 0; i < skeys.Length; i++)
        {
            // Keys are unique because they come from a dictionary, so Add cannot fail here.
            dicNewItems.Add(ikeys[i], dicItems[ikeys[i]]);
        }

        return dicNewItems;
    }

    /// <summary>
    /// Turns an ID-to-text dictionary into client script. When IsTplusBrowser is false it delegates
    /// to CreateAMenu_New, which emits one JSON-based call. Otherwise it emits one AddPopMenu(code,
    /// "text", flag) call per entry, concatenated with no separator.
    /// </summary>
    private string CreateAMenu(Dictionary<int, string> dicItems)
    {
        if (!Ufida.T.EAP.Print.Utils.TUFOPrintHelper.IsTplusBrowser())
        {
            return CreateAMenu_New(dicItems);
        }

        //两个菜单创建方式拆开
        string format_addpopmenu = @"AddPopMenu($code$, ""$name$"", 0);";
        string format_addpopmenu_star = @"AddPopMenu($code$, ""$name$"", $flag$);";
        string unitMenu = string.Empty;
        StringBuilder sbMenu = new StringBuilder();

        foreach (var item in dicItems)
        {
            // The six excluded keys are hide row, show row, hide column, show column, link query
            // and link detail; each gets a named flag instead of 0.
            if (item.Key != 1112 &&
                item.Key != 1113 &&
                item.Key != 1212 &&
                item.Key != 1213 &&
                item.Key != 1315 &&
                item.Key != 1316)
            {
                unitMenu = format_addpopmenu.Replace("$code$", item.Key.ToString());
                unitMenu = unitMenu.Replace("$name$", item.Value);
                sbMenu.Append(unitMenu);
            }
            else
            {
                if (item.Key == 1315)
                {
                    unitMenu = format_addpopmenu_star.Replace("$code$", item.Key.ToString());
                    unitMenu = unitMenu.Replace("$name$", item.Value);
                    // linkmore and linkDetail are written into the script as they stand, without
                    // quotes, unlike the text argument.
                    unitMenu = unitMenu.Replace("$flag$", "linkmore");
                    sbMenu.Append(unitMenu);
                }
                else if (item.Key == 1316)
                {
                    unitMenu = format_addpopmenu_star.Replace("$code$", item.Key.ToString());
                    unitMenu = unitMenu.Replace("$name$", item.Value);
                    unitMenu = unitMenu.Replace("$flag$", "linkDetail");
                    sbMenu.Append(unitMenu);
                }
                else if (item.Key == 1112 || item.Key == 1212)
                {
                    unitMenu = format_addpopmenu_star.Replace("$code$", item.Key.ToString());
                    unitMenu = unitMenu.Replace("$name$", item.Value);
                    // Hide row and hide column share the hidden flag and show row and show column
                    // share unhidden, so the client tells row from column only by the code.
                    unitMenu = unitMenu.Replace("$flag$", "hidden");
                    sbMenu.Append(unitMenu);
                }
                else if (item.Key == 1113 || item.Key == 1213)
                {
                    unitMenu = format_addpopmenu_star.Replace("$code$", item.Key.ToString());
                    unitMenu = unitMenu.Replace("$name$", item.Value);
                    unitMenu = unitMenu.Replace("$flag$", "unhidden");
                    sbMenu.Append(unitMenu);
                }
            }
        }

        return sbMenu.ToString();
    }

    /// <summary>
    /// Builds one AMenuParam per entry and passes the whole list as JSON to
    /// cellTOBillOne.cPopRightMenu, with an empty string as the first argument.
    /// </summary>
    private string CreateAMenu_New(Dictionary<int, string> dicItems)
    {
        List<AMenuParam> list = new List<AMenuParam>();

        foreach (var item in dicItems)
        {
            if (item.Key != 1112 &&
                item.Key != 1113 &&
                item.Key != 1212 &&
                item.Key != 1213 &&
                item.Key != 1315 &&
                item.Key != 1316)
            {
                var o = new AMenuParam();
                o.id = item.Key;
                o.text = item.Value;
                // Only ordinary entries get flag 0. The six special keys leave flag null, so the
                // JSON carries "flag":null for them instead of a named flag.
                o.flag = 0;
                list.Add(o);
            }
            else
            {
                if (item.Key == 1315)
                {
                    var o = new AMenuParam();
                    o.id = item.Key;
                    o.text = item.Value;
                    // The four special branches build identical objects; the client can only tell
                    // them apart by id.
                    list.Add(o);
                }
                else if (item.Key == 1316)
                {
                    var o = new AMenuParam();
                    o.id = item.Key;
                    o.text = item.Value;
                    list.Add(o);
                }
                else if (item.Key == 1112 || item.Key == 1212)
                {
                    var o = new AMenuParam();
                    o.id = item.Key;
                    o.text = item.Value;
                    list.Add(o);
                }
                else if (item.Key == 1113 || item.Key == 1213)
                {
                    var o = new AMenuParam();
                    o.id = item.Key;
                    o.text = item.Value;
                    list.Add(o);
                }
            }
        }

        // The JSON is wrapped in single quotes as a JavaScript string. Example result:
        // cellTOBillOne.cPopRightMenu('','[{"id":1001,"text":"T","flag":0}]').
        string footerJs = @"cellTOBillOne.cPopRightMenu('','" + Newtonsoft.Json.JsonConvert.SerializeObject(list) + @"')";
        return footerJs;
    }


    /// <summary>
    /// 初始化工具栏
    /// </summary>
    private void InitReportDataToolBar()
    {
        // The report service is created on first use and kept in the field for later calls.
        if (this._IReportInterface == null)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }

        // reportFlag is stored on the page before any trimming, because the ReportQuery check
        // below and CreatePopMenu at the end read it.
        ReportBasicDTO _ReportBasicDTO = _IReportInterface.GetReportBasicByID(this.PageId);
        this.reportFlag = _ReportBasicDTO.ReportFlag;

        IOperationService _IOperationService =
            ServiceFactory.getService() as IOperationService;
        string TableCode = CreateMenuCodeForMenu();
        UFTable _UFTable = _IOperationService.GetOperation(TableCode, 2);
        List<ToolButtonInfo> buttons = this.ConvertTableToList(_UFTable);

        // For the system report flag when opened in Use mode, the ReportQuery entry is taken out
        // of every top-level button's children before rendering.
        if (this.reportFlag == TUFO_ENUM_SYSTEMFLAG_REPORTS && this.CurrentOperatorType == OperatorType.Use)
        {
            //去掉报表查询菜单
            ToolButtonInfo btnRemove = new ToolButtonInfo();
            foreach (ToolButtonInfo btn in buttons)
            {
                foreach (ToolButtonInfo subBtn in btn.Items)
                {
                    if (string.Compare(subBtn.Name, "ReportQuery", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        btnRemove = subBtn;
                        break;
                    }
                }

                // btnRemove starts as a fresh object and keeps the last match, and List.Remove
                // returns false without throwing when the item is absent, so calling it for every
                // top-level button does not fail.
                if (btnRemove != null)
                {
                    btn.Items.Remove(btnRemove);
                }
            }
        }

        // Unboxing requires the StdAccount option to come back as a boxed bool; any other value
        // makes the cast throw and stops the toolbar from being built.
        bool isStdAccount = (bool)accountOptionService.GetAccValue(null, "StdAccount");
        if (isStdAccount)
        {
            //去掉拒绝查看
            ToolButtonInfo btnRemove = new ToolButtonInfo();
            foreach (ToolButtonInfo btn in buttons)
            {
                foreach (ToolButtonInfo subBtn in btn.Items)
                {
                    // The name is matched case-insensitively through ToLower against the spelling
                    // "rejctionreport" as it stands.
                    if (subBtn.Name.ToLower() == "rejctionreport")
                    {
                        btnRemove = subBtn;
                        break;
                    }
                }

                if (btnRemove != null)
                {
                    btn.Items.Remove(btnRemove);
                }
            }
        }



        if (buttons != null && buttons.Count > 0)
        {
            Ufida.T.BAP.Web.CustomItemUiFunction ciui = new Ufida.T.BAP.Web.CustomItemUiFunction();
            foreach (ToolButtonInfo item in buttons)
            {
                Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo barinfo = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
                barinfo.Enable = true;
                barinfo.HasEvent = true;
                barinfo.Text = item.Title;
                barinfo.Id = item.Name;
                barinfo.Visible = true;

                // rightBtnNamesOfMC is searched for the name wrapped in commas, so only a whole
                // comma-separated entry matches. For example, ",Print," does not match inside
                // ",PrintView,". Matching items are sent hidden rather than removed.
                if (!toDispplayMcButton && rightBtnNamesOfMC.IndexOf(string.Format(",{0},", item.Name)) > -1)
                {
                    barinfo.Visible = false;
                }

                if (item.Items.Count > 0)
                {
                    barinfo.Items = new List<Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo>();
                    int i = 0;
                    foreach (ToolButtonInfo itemsub in item.Items)
                    {
                        Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo barsubinfo = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
                        barsubinfo.Enable = true;
                        barsubinfo.HasEvent = true;
                        barsubinfo.Text = itemsub.Title;
                        barsubinfo.Id = itemsub.Name;
                        barsubinfo.Visible = true;

                        //进入帐套直接显示报表进来对按钮显示的控制
                        if (this.IsCarryPerioded)
                        {
                            barsubinfo.Visible = false;
                            // This list differs from InitTemplateToolBar's: "Export" stays visible
                            // here instead of "ExportToCell".
                            if (itemsub.Name == "Export" || itemsub.Name == "PrintView" || itemsub.Name == "Print" || itemsub.Name == "Exit" || itemsub.Name == "Find")
                            {
                                barsubinfo.Visible = true;
                            }
                        }

                        if (item.Items[i].Items.Count > 0 && i < item.Items.Count)
                        {
                            barsubinfo.Items = new List<Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo>();
                            foreach (ToolButtonInfo cm in item.Items[i].Items)
                            {
                                Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo menuitem = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();
                                menuitem.Enable = true;
                                menuitem.HasEvent = true;
                                menuitem.Text = cm.Title;
                                menuitem.Id = cm.Name;
                                menuitem.Visible = true;

                                barsubinfo.Items.Add(menuitem);
                            }
                        }

                        // The same comma-delimited check hides second-level items. It runs after
                        // the IsCarryPerioded rule, so it can hide an item that rule left visible.
                        if (!toDispplayMcButton && rightBtnNamesOfMC.IndexOf(string.Format(",{0},", itemsub.Name)) > -1)
                        {
                            barsubinfo.Visible = false;
                        }

                        //或得索引从item.Items中获取
                        i++;

                        barinfo.Items.Add(barsubinfo);
                    }
                }

                ciui.AddItem(barinfo);
            }

            string toolbar_js = ciui.GetScript();

            string initunidentity = @"$T.Bap.UI.Toolbar.Create('toolbarContainer','MenuBar_Click_Handler',{0});var toDispplayMcButton={1};";
            initunidentity = string.Format(initunidentity, toolbar_js, (toDispplayMcButton ? "true" : "false"));


            // Uses the same "__toolbar" key as InitTemplateToolBar, so only one of the two
            // toolbars is registered per request.
            this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "__toolbar", initunidentity, true);

        }

        // Popup menus are built after the toolbar here, from the untrimmed UFTable, so ReportQuery
        // and rejection entries removed above do not affect them.
        CreatePopMenu(_UFTable, reportFlag);
    }

    /// <summary>
    /// 得到与菜单资源相对应的菜单Code
    /// </summary>
    /// <returns>与菜单相对应的菜单Code</returns>
    private string CreateMenuCodeForMenu()
    {
        // Use mode maps to FIR04 and every other operator type to FIR03; this code selects the
        // operation table for both the toolbar and the popup menus.
        string tableCode = string.Empty;

        if (this.CurrentOperatorType == OperatorType.Use)
        {
            tableCode = "FIR04";
        }
        else
        {
            tableCode = "FIR03";
        }

        return tableCode;
    }

    /// <summary>
    /// Same mapping as CreateMenuCodeForMenu with "01" appended: FIR0401 for Use and FIR0301
    /// otherwise.
    /// </summary>
    private string CreateMenuCodeForPage()
    {
        string pageCode = string.Empty;
        if (this.CurrentOperatorType == OperatorType.Use)
        {
            pageCode = "FIR0401";
        }
        else
        {
            pageCode = "FIR0301";
        }
        return pageCode;
    }

    /// <summary>
    /// 将数据表的数据转换为列表
    /// </summary>
    /// <param name="buttonTable">有菜单信息的数据集</param>
    /// <returns>菜单对象列表</returns>
    private List<ToolButtonInfo> ConvertTableToList(UFTable buttonTable)
    {
        // The list from GetListToolBar is only scanned for names here to set the three permission
        // flags; the returned tree is built from buttonTable.
        List<ToolButtonInfo> buttonList = GetListToolBar();


        bool hasSendEmail = false;
        bool hasImport = false;
        bool hasExport = false;

        // Account managers get all three flags set, so nothing is filtered for them.
        if (this.IsAccountManager())
        {
            hasSendEmail = true;
            hasImport = true;
            hasExport = true;
        }
        else
        {
            foreach (ToolButtonInfo item in buttonList)
            {
                if (item.Name.ToLower() == "sendemail")
                {
                    hasSendEmail = true;
                }

                // Import and export are matched as substrings, case-insensitively, so a name such
                // as "ExportToCell" counts as export; send-email needs an exact, case-insensitive
                // match.
                if (item.Name.ToLower().IndexOf("import") > -1)
                {
                    hasImport = true;
                }

                if (item.Name.ToLower().IndexOf("export") > -1)
                {
                    hasExport = true;
                }
            }
        }

        List<ToolButtonInfo> lstToolBtn = new List<ToolButtonInfo>();
        //返回菜单对象列表前初始化第一级菜单
        ToolButtonInfo toolBtnInfoFirst = new ToolButtonInfo();

        List<ToolButtonInfo> lstSubBtn = new List<ToolButtonInfo>();

        foreach (DataRow dr in buttonTable.DataTable.Rows)
        {

            //当菜单可见，且为一级菜单（parentid为空的）时创建菜单对象 并取出子菜单列表
            if (string.Compare(Convert.ToString(dr["Visibility"]), "true", StringComparison.OrdinalIgnoreCase) == 0 && Convert.ToString(dr["ParentId"]).Length < 1)
            {
                // A top-level row needs Visibility equal to "true" (any case) and an empty
                // ParentId. Children are gathered recursively by StructBtnList with the same three
                // flags.
                lstSubBtn = new List<ToolButtonInfo>();
                toolBtnInfoFirst = new ToolButtonInfo();
                toolBtnInfoFirst.SetData(dr);
                toolBtnInfoFirst.Name = dr["OperationName"].ToString();
                lstSubBtn = StructBtnList(buttonTable, toolBtnInfoFirst, hasSendEmail, hasImport, hasExport);

                //当子菜单存在的时候，将子菜单赋给菜单
                if (lstSubBtn.Count > 0)
                {
                    toolBtnInfoFirst.Items = lstSubBtn;
                }

                //菜单加入列表中
                if (this.IsAccountManager() || (hasSendEmail || toolBtnInfoFirst.Name.ToLower() != "sendemail")
                    && (hasImport || toolBtnInfoFirst.Name.ToLower().IndexOf("import") <= -1)
                    && (hasExport || toolBtnInfoFirst.Name.ToLower().IndexOf("export") <= -1))
                {
                    // && binds tighter than ||, so the test reads manager OR (email allowed AND
                    // import allowed AND export allowed). For example, with hasImport false a
                    // top-level "ImportData" is dropped together with its whole subtree.
                    lstToolBtn.Add(toolBtnInfoFirst);
                }

            }
        }
        return lstToolBtn;
    }

    /// <summary>
    /// 创建带子菜单的菜单列表
    /// </summary>
    /// <param name="table">菜单集</param>
    /// <param name="btn">菜单对象</param>
    /// <returns>带子菜单的菜单列表</returns>
    private List<ToolButtonInfo> StructBtnList(UFTable table, ToolButtonInfo btn, bool hasSendEmail, bool hasImport, bool hasExport)
    {
        //初始化菜单列表
        List<ToolButtonInfo> btnList = new List<ToolButtonInfo>();
        //初始化待绑定子菜单的子菜单列表
        List<ToolButtonInfo> lstBtn = null;
        //初始化菜单
        ToolButtonInfo toolBtnInfo = new ToolButtonInfo();

        //菜单的ID与其他菜单的parentID相匹配时 创建子菜单

        if (btn.ID.ToString().Length > 1)
        {
            // Children are looked up only when the parent's ID string is longer than one
            // character, so a button with a one-character ID gets no children. Child rows are not
            // checked for Visibility.
            foreach (DataRow dr in table.DataTable.Rows)
            {
                // A row is a child when its ParentId is longer than one character and equals the
                // parent's ID, ignoring case; rows keep their table order.
                if (Convert.ToString(dr["ParentId"]).Length > 1 && string.Compare(btn.ID.ToString(), dr["ParentId"].ToString(), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    lstBtn = new List<ToolButtonInfo>();
                    toolBtnInfo = new ToolButtonInfo();
                    toolBtnInfo.SetData(dr);
                    toolBtnInfo.Name = dr["OperationName"].ToString();
                    // The same send-email, import and export rules as for top-level buttons apply
                    // at each level, without the account-manager shortcut. When a row is rejected,
                    // its descendants are never visited.
                    if (hasSendEmail || toolBtnInfo.Name.ToLower() != "sendemail")
                    {
                        if (hasImport || toolBtnInfo.Name.ToLower().IndexOf("import") <= -1)
                        {
                            if (hasExport || toolBtnInfo.Name.ToLower().IndexOf("export") <= -1)
                            {
                                // Recursion follows the ParentId chain one level per call, so the
                                // tree depth equals the depth of that chain in the table.
                                lstBtn = StructBtnList(table, toolBtnInfo, hasSendEmail, hasImport, hasExport);
                                //如果子菜单存在，将其加入菜单列表中
                                if (lstBtn.Count > 0)
                                {
                                    toolBtnInfo.Items = lstBtn;
                                }

                                btnList.Add(toolBtnInfo);
                            }
                        }
                    }
                }
            }
        }
        return btnList;
    }
    /// <summary>
    /// 初始化界面数据
    /// </summary>
    private void InitPageData()
    {
        // Managers load the page as a template: templateId takes the PageId before GetTemplateData
        // is called with the same ID.
        if (this.CurrentOperatorType == OperatorType.Manager)
        {

            this.templateId = this.PageId;
            GetTemplateData(this.PageId);
        }
        else
        {


            // Any other operator type loads report data instead of template data.
            GetReportData();
        }
    }

    #endregion

    /// <summary>
    /// Entry serialized by CreateAMenu_New; the lower-case property names appear verbatim as the
    /// JSON keys id, text and flag.
    /// </summary>
    public class AMenuParam
    {
        /// <summary>
        /// The menu ID from the pop-menu dictionaries, for example 1001 to 1316.
        /// </summary>
        public int id { get; set; }

        public string text { get; set; }

        /// <summary>
        /// Nullable so the special hide, show and link entries can be serialized as null while
        /// ordinary entries carry 0.
        /// </summary>
        public int? flag { get; set; }
    }
}
