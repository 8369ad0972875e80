/*
 * Code-behind for a page with a grid that lists vouchers to choose from. On the first non-postback
 * load it builds the grid's five columns and exposes the grid's client ID and a return-key handler
 * to script. GetVoucherList is an AjaxPro method that fills a DataTable with the same five columns
 * in the same order. It skips vouchers named in the static hidden lists and, in detail mode, may
 * split one voucher into a row per detail table. It also stores its arguments in instance fields,
 * which DtoHasThisFieldName reads, so those fields hold defaults until GetVoucherList has run.
 */
#pragma warning disable 1591

using System;
using System.Web;
using System.Web.UI;
using System.Xml;
using System.Data;
using System.Collections;
using System.Security;
using System.Security.Permissions;
using System.Collections.Generic;


public class DragDesign_RefVoucherList : Ufida.T.EAP.BasePage, System.Web.SessionState.IRequiresSessionState {
    
    protected Ufida.T.EAP.WebControls.Grid.MelverelGrid sgRefSelect;
    
    protected System.Web.UI.WebControls.Button btnOK;
    
    protected System.Web.UI.WebControls.Button btnCancel;
    
    protected System.Web.UI.HtmlControls.HtmlForm frmEnumFiles;
    
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// Fills the shared static list only when it is empty, so the four names are added once and the
    /// same list is then returned to every page instance.
    /// </summary>
    public static System.Collections.Generic.List<string> HiddenVoucher {
        get {
            if ((hiddenVoucher.Count == 0))
            {
                hiddenVoucher.Add("SaleExpenseAllocation");
                hiddenVoucher.Add("ShareExpenseVoucher");
                hiddenVoucher.Add("PurchaseSettleVoucher");
                hiddenVoucher.Add("GLDoc");
            }
            return hiddenVoucher;
        }
    }
    
    /// <summary>
    /// Same lazy fill as HiddenVoucher; GetVoucherList applies these names only when type is not
    /// "false".
    /// </summary>
    public static System.Collections.Generic.List<string> HiddenVoucherDetail {
        get {
            if ((hiddenVoucherDetail.Count == 0))
            {
                hiddenVoucherDetail.Add("PraVoucher");
            }
            return hiddenVoucherDetail;
        }
    }
    
    /// <summary>
    /// The Ajax type registration runs on every request, while the column setup and client-script
    /// registration run only on the first load.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        AjaxPro.Utility.RegisterTypeForAjax(typeof(DragDesign_RefVoucherList));
        if ((this.IsPostBack == false))
        {
            this.InitTable();
            this.sgRefSelect.OnRowReturnKeyStroked = "onMyRetrunKeyStroked";
            this.Page.ClientScript.RegisterArrayDeclaration("sgRefSelectControl", this.sgRefSelect.ClientID);
            this.sgRefSelect.ShowRowCheckBox = true;
        }
    }
    
    /// <summary>
    /// Reports whether strFieldName names a property of the voucher's DTO. When strType is "false"
    /// only the voucher's own DtoName is checked. Otherwise every table's DTO is checked, skipping
    /// the two tables whose titles match resources Voucher8007 and Voucher8008, and the first match
    /// returns true.
    /// </summary>
    private bool DtoHasThisFieldName(Ufida.T.EAP.SystemObject.VoucherInfo voucher) {
        Ufida.T.EAP.Domains.DTOInfo dtoDef;
        if ((this.strType == "false"))
        {
            dtoDef = dtoDictService.getDtoByName(voucher.DtoName);
            if (((dtoDef == null) 
                        || (dtoDef.FindPropertyByName(this.strFieldName) == null)))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            // The argument is replaced by a freshly loaded voucher, so only the Name of the
            // passed-in voucher is used here.
            voucher = Ufida.T.EAP.WebController.VoucherHelper.getVoucherInfo(voucher.Name, null);
            string strDtoName = string.Empty;
            if ((voucher.Tables == null))
            {
                return false;
            }
            // A missing DTO definition for a table just moves the search on to the next table
            // rather than failing.
            foreach (Ufida.T.EAP.SystemObject.TableInfo table in voucher.Tables)
            {
                if (((table.Title == ResourceHelper.GetResourceValue("Voucher", "Voucher8007")) 
                            || (table.Title == ResourceHelper.GetResourceValue("Voucher", "Voucher8008"))))
                {
                    continue;
                }
                strDtoName = table.DtoName;
                dtoDef = dtoDictService.getDtoByName(strDtoName);
                if (((dtoDef != null) 
                            && (dtoDef.FindPropertyByName(this.strFieldName) != null)))
                {
                    return true;
                }
            }
            return false;
        }
    }
    
    /// <summary>
    /// Column order ID, Name, Title, DtoName, IdType must match newDataTable. Title is the only
    /// visible column.
    /// </summary>
    private void InitTable() {
        Ufida.T.EAP.WebControls.Grid.TextBoxColumn col = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn("ID", "ID");
        col.ReadOnly = true;
        col.Visible = false;
        Ufida.T.EAP.WebControls.Grid.TextBoxColumn col2 = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn("Name", ResourceHelper.GetResourceValue("Voucher", "Voucher8002"));
        col2.ReadOnly = true;
        col2.Width = new System.Web.UI.WebControls.Unit(90);
        col2.Visible = false;
        Ufida.T.EAP.WebControls.Grid.TextBoxColumn col1 = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn("Title", ResourceHelper.GetResourceValue("Voucher", "Voucher8095"));
        col1.Width = new System.Web.UI.WebControls.Unit(160);
        col1.ReadOnly = true;
        Ufida.T.EAP.WebControls.Grid.TextBoxColumn col3 = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn("DtoName", "DtoName");
        col3.Visible = false;
        Ufida.T.EAP.WebControls.Grid.TextBoxColumn col4 = new Ufida.T.EAP.WebControls.Grid.TextBoxColumn("IdType", "IdType");
        col4.Visible = false;
        this.sgRefSelect.Columns.Add(col);
        this.sgRefSelect.Columns.Add(col2);
        this.sgRefSelect.Columns.Add(col1);
        this.sgRefSelect.Columns.Add(col3);
        this.sgRefSelect.Columns.Add(col4);
    }
    
    /// <summary>
    /// GetVoucherList adds rows by position, so reordering these columns would shift the values
    /// into the wrong fields.
    /// </summary>
    public System.Data.DataTable newDataTable() {
        System.Data.DataTable dataTable = new System.Data.DataTable();
        System.Data.DataColumn dc = new System.Data.DataColumn("ID", typeof(string));
        dataTable.Columns.Add(dc);
        dc = new System.Data.DataColumn("Name", typeof(string));
        dataTable.Columns.Add(dc);
        dc = new System.Data.DataColumn("Title", typeof(string));
        dataTable.Columns.Add(dc);
        dc = new System.Data.DataColumn("DtoName", typeof(string));
        dataTable.Columns.Add(dc);
        dc = new System.Data.DataColumn("IdType", typeof(string));
        dataTable.Columns.Add(dc);
        return dataTable;
    }
    
    [AjaxPro.AjaxMethod()]
    public System.Data.DataTable GetVoucherList(string type, string voucherName, string fieldName) {
        this.strType = type;
        this.strVoucherName = voucherName;
        this.strFieldName = fieldName;
        System.Collections.Generic.IList<Ufida.T.EAP.SystemObject.VoucherInfo> voucherInfos = null;
        // "false" selects tree mode 0, and any other string, including null, selects mode 1.
        voucherInfos = vouService.getAllFromVoucherTree(fieldName, ((type == "false") 
                        ? 0 : 1));
        System.Data.DataTable dt = newDataTable();
        // A null result from the service leaves the loop without running, so an empty table is
        // returned.
        for (int ivoucher = 0; (((voucherInfos != null) 
                    && (ivoucher < voucherInfos.Count)) 
                    && true); ivoucher++) {
            if (HiddenVoucher.Contains(voucherInfos[ivoucher].Name))
            {
                continue;
            }
            // Any type other than exactly "false" counts as detail mode for this filter.
            if (((type != "false") 
                        && HiddenVoucherDetail.Contains(voucherInfos[ivoucher].Name)))
            {
                continue;
            }
            #region 是否引用到多张表
            // The comparison ignores case, so "TRUE" enters the per-table branch. A type such as
            // "yes" used mode 1 above but still falls to the single-row branch below.
            if (String.Compare(type, "true", true) == 0) {
                voucherInfos[ivoucher].LoadDynPropertyFromField("DynPropertyString", true);
                XmlNode refVoucherXmlNode = (XmlNode)voucherInfos[ivoucher].GetFieldValue("MultiDetailsUDI");//获取表体元数据中保存的多表信息
                if (refVoucherXmlNode != null)
                {//引用到多张表
                    Ufida.T.EAP.SystemObject.VoucherInfo voucherInfo = vouService.getVoucherInfo(voucherInfos[ivoucher].Name);
                    // Each child of the first child of the stored node is one table entry, and its
                    // TableID and Title elements are read.
                    foreach (XmlNode temp in refVoucherXmlNode.ChildNodes[0].ChildNodes)
                    {
                        string tableID = temp.SelectNodes("TableID")[0].InnerText;
                        // Entries with a blank TableID produce no row.
                        if (string.IsNullOrWhiteSpace(tableID))
                        {
                            continue;
                        }
                        // The flag stays true when no table of the voucher has a matching ID; only
                        // a matching table marked not visible hides the entry.
                        bool isVisible = true;//isVisible，是否可见（即是否被界面展示）
                        foreach (Ufida.T.EAP.SystemObject.TableInfo table in voucherInfo.Tables)
                        {
                            if (table.ID.ToString().Equals(tableID) 
                                && !table.Visible)
                            {//根据表体标识匹配对应的表体信息，判断其是否可见
                                isVisible = false;
                                break;
                            }
                        }
                        if (isVisible)
                        {
                            // The row uses the table's ID instead of the voucher's ID, and its
                            // title joins both titles, so voucher "A" with table title "B" shows
                            // "A(B)". IdType 2 marks such per-table rows.
                            dt.Rows.Add(temp.SelectNodes("TableID")[0].InnerText,
                                voucherInfos[ivoucher].Name, 
                                voucherInfos[ivoucher].Title + "(" + temp.SelectNodes("Title")[0].InnerText + ")", 
                                voucherInfos[ivoucher].DtoName, 2);
                        }
                    }
                }
                else
                {//其余情况
                    // A voucher with no multi-table data gives one row with its own ID and IdType
                    // 1.
                    dt.Rows.Add(voucherInfos[ivoucher].ID, voucherInfos[ivoucher].Name, 
                        voucherInfos[ivoucher].Title, 
                        voucherInfos[ivoucher].DtoName, 1);
                }
            }
            else 
            #endregion
            {
                // In non-detail mode every voucher not hidden yields exactly one IdType 1 row.
                dt.Rows.Add(voucherInfos[ivoucher].ID, voucherInfos[ivoucher].Name, 
                    voucherInfos[ivoucher].Title, 
                    voucherInfos[ivoucher].DtoName, 1);
            }
        }
        return dt;
    }

    /// <summary>
    /// Instance state overwritten by each GetVoucherList call. These defaults apply only before
    /// such a call.
    /// </summary>
    public string strVoucherName = "SaleOrder";

    public string strFieldName = string.Empty;

    public string strType = "false";

    /// <summary>
    /// Resolved once when the type is initialized, and shared by all page instances and requests.
    /// </summary>
    public static Ufida.T.EAP.Interface.IVoucherService vouService = 
            (Ufida.T.EAP.Interface.IVoucherService) Ufida.T.EAP.Aop.ServiceFactory.getService();
    
    public static Ufida.T.EAP.Interface.IDTODictService dtoDictService = 
            (Ufida.T.EAP.Interface.IDTODictService) Ufida.T.EAP.Aop.ServiceFactory.getService();
    
    /// <summary>
    /// Backing list for HiddenVoucher, filled on first read.
    /// </summary>
    private static System.Collections.Generic.List<string> hiddenVoucher = 
            new System.Collections.Generic.List<string>();

    /// <summary>
    /// Backing list for HiddenVoucherDetail, filled on first read.
    /// </summary>
    private static System.Collections.Generic.List<string> hiddenVoucherDetail = 
            new System.Collections.Generic.List<string>();
}

#pragma warning restore 1591
