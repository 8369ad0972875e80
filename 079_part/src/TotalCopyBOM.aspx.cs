/*
 * Copies a bill of materials (BOM) and every child BOM it references under a new version.
 * Page_Load sets up the voucher's reference combos with row-permission filters and, on first load,
 * fills the form from the BOM whose ID is in the query string, proposing a version through
 * createNewVersion. CopyButton_Click checks the inputs and the version, then copyBOM walks the
 * tree recursively and clones each BOM, sharing the instance dictionaries dic and dicInvID across
 * that recursion. The clones are sorted by BomDepth and created one at a time; on the first
 * failure the copies already created are deleted and the error is shown. Several methods are also
 * callable from client script through AjaxPro.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.WebControls.Controller;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.SystemObject;
using Ufida.T.SM.UIP;
using Ufida.T.EAP.Data;
using Ufida.T.BAP.Web.ExceptionHandler;
using Ufida.T.EAP.Interface;
using Ufida.T.AA.Interface;
using AjaxPro;
using Ufida.T.EAP.Aop;
using Ufida.T.AA.Domain;
using Ufida.T.EAP.Domains;
using Ufida.T.AA.DTO;
using System.Text.RegularExpressions;
using Ufida.T.BAP.Web.Util;

/// <summary>
/// 物料清单
/// </summary>
[AjaxNamespace("TotalCopyBOM")]
public partial class BaseInfo_TotalCopyBOM : System.Web.UI.Page
{
    #region 变量
    private IBOMService bomService = ServiceFactory.getService<IBOMService>();
    private IInventoryService inventoryService = ServiceFactory.getService<IInventoryService>();
    private IEnumService iEnumService = ServiceFactory.getService<IEnumService>();
    /// <summary>
    /// Both filters start as "1=1 " so each later condition can be appended with a leading "and"
    /// without checking whether it is the first one.
    /// </summary>
    private string ddw = "1=1 ";
    private string refwhere = "1=1 ";
    /// <summary>
    /// Maps each lower-cased source BOM ID to the new ID given to its copy during one copy run, so
    /// a BOM reached twice in the tree is copied once and later references reuse its new ID.
    /// </summary>
    private Dictionary<string, string> dic = new Dictionary<string, string>();
    /// <summary>
    /// Holds one key per copied BOM, built from inventory ID, lower-cased version and free-item
    /// values; only the keys matter, and they stop two copies in one run from getting the same
    /// version for the same item and free items.
    /// </summary>
    private Dictionary<string, string> dicInvID = new Dictionary<string, string>();
    #endregion
    #region 常用内置对象声明
    /// <summary>
    /// Set in Page_Load before any other method here reads it; createNewVersion also runs when it
    /// is null.
    /// </summary>
    private Ufida.T.EAP.WebController.VoucherHelper vh;
    #endregion
    #region page_load

    protected void Page_Load(object sender, EventArgs e)
    {
        // These headers put the expiry in the past and forbid storing, so the browser reloads the
        // form instead of showing a cached copy.
        Response.Buffer = true;
        Response.ExpiresAbsolute = System.DateTime.Now.AddDays(-1);
        Response.Cache.SetExpires(System.DateTime.Now.AddDays(-1));
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.Cache.SetNoStore();
        InitPage();
        (new Ufida.T.EAP.UIP.Base.BasePage()).RegCtlCss(this);
        // Registration lets client script call the methods marked AjaxMethod on this page type.
        AjaxPro.Utility.RegisterTypeForAjax(this.GetType());
        // The voucher must be bound to TotalCopyBOMDTO and loaded before any FindControl or
        // FindLabelControl call below, since those search the loaded layout.
        vh = new VoucherHelper(this.WebVoucher1, typeof(TotalCopyBOMDTO));
        vh.LoadVoucher("TotalCopyBOM");

        // The handler is attached on every request, postbacks included, because the click event is
        // raised only on a postback.
        CopyButton.Click += new EventHandler(CopyButton_Click);

        CopyButton.Text = GetGlobalResourceObject("AA", "AA_ExecuteBatchUpdate").ToString();
        CancelButton.Text = GetGlobalResourceObject("AA", "AA_ReplacePartner_Cancel").ToString();

        if (TPContext.Current.User != null)
        {
            UserInfo u = (UserInfo)TPContext.Current.User;
            //获取数据层控件对象
            RefComboBox rcbProduct = vh.WebVoucher.FindControl("Inventory") as RefComboBox;
            RefComboBox rcbComponent = vh.WebVoucher.FindControl("Inventory_Code") as RefComboBox;
            rcbComponent.AllowAdd = false;
            vh.WebVoucher.FindControl("Inventory_Specification");
            RefComboBox ChildBOM = vh.WebVoucher.FindControl("ChildBOM") as RefComboBox;
            vh.WebVoucher.FindControl("NewVersion");

            if (rcbProduct != null && rcbComponent != null)
            {
                //设置主件编码和物料编码控件编辑格式
                LabelControlInfo lbcInfo;
                lbcInfo = vh.Voucher.FindLabelControl("Inventory");
                lbcInfo.SetFieldValue("AllowEditColumn", false);
                lbcInfo = vh.Voucher.FindLabelControl("Inventory_Code");
                lbcInfo.SetFieldValue("AllowEditColumn", false);
                lbcInfo = vh.Voucher.FindLabelControl("ChildBOM");
                lbcInfo.SetFieldValue("AllowEditColumn", false);

                #region 加页面的数据权限
                string auth = GetRowAuth();
                string wf1 = string.Empty;
                string wf2 = string.Empty;
                // The permission text may hold two filters split by '#': "A#B" gives wf1 "A" for
                // the drop-down and wf2 "B" for the reference dialog; without '#' both get the
                // whole text.
                int iPos = auth.IndexOf('#');

                #region 匹配主页面权限过滤语句

                if (iPos > -1)
                {
                    wf1 = auth.Substring(0, iPos);
                    wf2 = auth.Substring(iPos + 1, auth.Length - iPos - 1);
                }
                else
                {
                    wf1 = auth;
                    wf2 = auth;
                }

                #endregion
                // Limits the drop-down to inventories that have at least one aa_bom row passing
                // the first permission filter.
                ddw = ddw + "and ID in (select distinct idinventory from aa_bom where" + wf1;
                // The dialog filter adds the second permission filter plus a condition on the
                // inventory's unit.
                refwhere = refwhere + "and Inventorydto.ID in (select distinct idinventory from aa_bom where" + wf2 + " and ((InvUnitPriceDTOs.idunit=InventoryDTO.idUnitByStock) or (InventoryDTO.UnitType='595'))";
                #endregion

                //主件编码过滤带有BOM的组件
                rcbProduct.RefWhere = ":" + refwhere;
                rcbProduct.DropDownWhere = ddw;
                rcbProduct.RefDataSource = "RefInventoryDTO";
                rcbProduct.AllowAdd = false;
                rcbProduct.RefContinuumSelectButtonVisible = false;
                rcbProduct.RefAddPageHeight = "765px";
                rcbProduct.RefAddPageWidth = "515px";
                rcbProduct.RefBussCode = "AA1022";//参照新增按钮中的业务编码

                //物料编码过滤带有BOM的组件
                rcbComponent.RefDataSource = "RefInventoryDTO";
                rcbComponent.AllowAdd = false;
                rcbComponent.RefContinuumSelectButtonVisible = false;
                rcbComponent.RefAddPageHeight = "765px";
                rcbComponent.RefAddPageWidth = "515px";
                rcbComponent.RefBussCode = "AA1022";
                rcbComponent.RefWhere = ":" + refwhere;
                rcbComponent.DropDownWhere = ddw;

                // The child BOM drop-down also gets the second row-permission filter appended to
                // whatever filter it already has.
                ChildBOM.DropDownWhere += GetRowAuth2();

                if (ChildBOM != null)
                {
                    ChildBOM.AllowAdd = false;
                }

                // Fields are filled from the query string only on the first request; on postback
                // the voucher keeps the posted values.
                if (!IsPostBack)
                {
                    TotalCopyBOMDTO rows = LoadRows();
                    // LoadRows returns an empty DTO when no usable BOMID is given, so a null ID
                    // means there is nothing to show.
                    if (rows != null && rows.ID != null)
                    {
                        vh.SetDTO(rows);

                        // The combo shows the source BOM's version but stores its ID as the value,
                        // which CopyButton_Click later reads as the BOM to copy.
                        ChildBOM.Text = rows.OldVersion;
                        ChildBOM.Value = rows.GetDynamicFieldValue("BOMID").ToString();
                    }
                }
            }
        }
        Ufida.T.EAP.BasePage btPage = new Ufida.T.EAP.BasePage();
        btPage.RegCtlCss(this);
    }
    #endregion
    #region 通用方法
    /// <summary>
    /// The returned permission text may contain a '#' separator, which Page_Load splits.
    /// </summary>
    private string GetRowAuth()
    {
        return bomService.GetRowAuth();
    }
    /// <summary>
    /// Also callable from client script, and used server-side to extend the child BOM filter.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public string GetRowAuth2()
    {
        return bomService.GetRowAuth2();
    }

    
    /// <summary>
    /// Names the client function run when a reference field changes and attaches page help bound to
    /// the current URL.
    /// </summary>
    protected void InitPage()
    {
        //参照事件
        this.WebVoucher1.OnRefChanged = "onMyRefChanged";

        //绑定帮助
        HelpControl.PutContainer(this.Form, System.Web.HttpContext.Current.Request.Url.ToString());
    }
    #endregion

    #region 按钮事件
    /// <summary>
    /// 复制BOM的按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void CopyButton_Click(object sender, EventArgs e)
    {
        // Any exception not handled inside the create loop ends here and is shown in an alert that
        // calls ClickCancel when closed.
        try
        {
            //检查必填列是否为空
            string strMsg = this.GetGlobalResourceObject("AA", "TotalCopyBOMError01").ToString();
            // All four fields (product, component, child BOM and new version) must be filled
            // before anything is copied.
            if (!CheckParaCompleted())
            {
                ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + strMsg + "');", true);
                return;
            }
            RefComboBox ChildBOM = vh.WebVoucher.FindControl("ChildBOM") as RefComboBox;
            TextBox newVersion = vh.WebVoucher.FindControl("NewVersion") as TextBox;
            string originalBOMID = ChildBOM.Value.ToString();
            string version = newVersion.Text;
            BOMDTO bomDTO = bomService.FindById(originalBOMID);
            // The loop body always returns, so it runs at most once: if a BOM with this version
            // already exists for the source's inventory and free items, the user is told and
            // nothing is copied.
            while (!ValidateVersionOut(bomDTO, version))
            {
                strMsg = this.GetGlobalResourceObject("AA", "TotalCopyBOMVersionDiff").ToString();
                ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + strMsg + "');", true);
                return;
            }

            string failinvname = string.Empty;
            string failReason = string.Empty;

            string successinf = this.GetGlobalResourceObject("AA", "TotalCopyBomOK").ToString();
            bool failflag = false;
            //子BOMID对新BOMID的键值对
            string newBOMID = Guid.NewGuid().ToString();
            // True marks the top-level copy, which keeps exactly the user's version; nested copies
            // get "_1" suffixes on a clash instead.
            bool isOutterflag = true;
            List<BOMDTO> bomDTOs = new List<BOMDTO>();
            bomDTOs = copyBOM(originalBOMID, newBOMID, version, isOutterflag);
            //排序
            bomDTOs.Sort(new BomDTOCompare());
            int bomCount = bomDTOs.Count;
            List<string> bomIDs = new List<string>();
            for (int i = 0; i < bomCount; i++)
            {
                BOMDTO bomdto = bomDTOs[i];
                try
                {
                    // Each created ID is kept quoted so that, on a later failure, all of them can
                    // be deleted in one call.
                    bomService.CreateForTotalCopy(bomdto);

                    bomIDs.Add("'" + bomdto.ID.ToString() + "'");
                }
                catch (Exception exep)
                {
                    failinvname = ExceptionHandlerEngine.GetMessage(exep);
                    // The inventory name and message are JavaScript-encoded because they go inside
                    // a script string literal; "\\n" becomes a \n escape in that literal.
                    failReason = "[" + HttpUtility.JavaScriptStringEncode(bomdto.Inventory.Name) + "]" + HttpUtility.JavaScriptStringEncode(failinvname) + "\\n";
                    failflag = true;
                    //有错误的时候把拷贝过来的bom删除
                    if (bomIDs.Count > 0)
                    {
                        string strBomIDs = string.Empty;
                        strBomIDs = string.Join(",", bomIDs.ToArray());
                        // IDs are joined as "'id1','id2'" and deleted, undoing the copies made so
                        // far; break then skips the remaining ones.
                        bomService.DeleteBOMByID(strBomIDs);
                    }
                    break;
                }
            }
            if (failflag)
            {
                ClientScript.RegisterStartupScript(this.GetType(), "ddd", "MessageBox.Alert('d','" + failReason + "');", true);
            }
            else
            {
                // On success the alert calls ClickCancel after it is closed.
                ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + successinf + "',ClickCancel);", true);
            }
        }
        catch (Exception ex)
        {
            string message = ExceptionHandlerEngine.GetMessage(ex);
            ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','" + HttpUtility.JavaScriptStringEncode(message) + "',ClickCancel);", true);
        }

    }
    /// <summary>
    /// 检查必选参数是否正确填写
    /// </summary>
    /// <returns></returns>
    protected bool CheckParaCompleted()
    {
        // Returns false as soon as any of the four inputs is empty, and true otherwise.
        bool flag = false;
        RefComboBox rcbProduct = vh.WebVoucher.FindControl("Inventory") as RefComboBox;
        RefComboBox rcbComponent = vh.WebVoucher.FindControl("Inventory_Code") as RefComboBox;
        RefComboBox ChildBOM = vh.WebVoucher.FindControl("ChildBOM") as RefComboBox;
        TextBox newVersion = vh.WebVoucher.FindControl("NewVersion") as TextBox;
        if (string.IsNullOrEmpty(rcbProduct.Value.ToString()) || string.IsNullOrEmpty(rcbComponent.Value.ToString()) || string.IsNullOrEmpty(ChildBOM.Value.ToString()) || string.IsNullOrEmpty(newVersion.Text))
        {
            return flag;
        }
        flag = true;
        return flag;
    }
    #endregion
    #region 读取服务器端单据信息
    /// <summary>
    /// Builds the form data from the BOMID query value; with no value, a lookup failure or no
    /// inventory, it returns an empty DTO.
    /// </summary>
    private TotalCopyBOMDTO LoadRows()
    {
        TotalCopyBOMDTO TCBdto = new TotalCopyBOMDTO();

        // The literal "undefined" is treated the same as a missing value.
        if (!string.IsNullOrEmpty(Request.QueryString["BOMID"]) && !Request.QueryString["BOMID"].ToString().Equals("undefined"))
        {
            //得到选择BOM的信息
            BOMDTO bomInfoDTO = new BOMDTO();
            string bomID = Request.QueryString["BOMID"].ToString();//BOM的ID
            // A lookup failure is treated as not found, so the page opens with an empty form
            // instead of an error.
            try
            {
                bomInfoDTO = bomService.FindById(bomID);
            }
            catch (Exception)
            {
                bomInfoDTO = null;
            }
            if (bomInfoDTO != null && bomInfoDTO.Idinventory != null)
            {
                TCBdto = this.inventoryService.FindTotalUpdateParaById(bomInfoDTO.Idinventory.ToString());
                TCBdto.OldVersion = bomInfoDTO.Version;
                TCBdto.SetDynamicFieldValue("BOMID", bomID);
                //获取该物料目前已有版本最大的，对这个版本号进行生成新的版本号
                string oldVersion = getFinalOldVersion(bomInfoDTO.Idinventory.ToString());
                string newVersion = createNewVersion(oldVersion);
                TCBdto.NewVersion = newVersion;
            }
        }
        return TCBdto;
    }
    [AjaxPro.AjaxMethod]
    public InventoryDTO getInvInfo(string invID)
    {
        InventoryDTO invDTO = new InventoryDTO();
        invDTO = inventoryService.FindById(invID);
        return invDTO;
    }
    [AjaxPro.AjaxMethodAttribute]
    public BOMDTO getBOMInfo(string invID)
    {
        BOMDTO BOMDTOinfo = new BOMDTO();
        // Single quotes are doubled and a null ID becomes an empty string; only the default BOM is
        // read, and if there is none an empty DTO is returned.
        UFTable uft = bomService.FindTable("bomdto.idInventory = '" + (invID ?? string.Empty).Replace("'", "''") + "' and bomdto.isDefaultBOM = 1");

        if (uft.Count > 0)
        {
            BOMDTOinfo.Version = uft.DataTable.Rows[0]["Version"].ToString();
            BOMDTOinfo.ID = uft.DataTable.Rows[0]["ID"].ToString();
        }
        return BOMDTOinfo;
    }
    [AjaxPro.AjaxMethodAttribute]
    public BOMDTO getBOMInfoByID(string BOMID)
    {
        BOMDTO BOMDTOinfo = new BOMDTO();
        BOMDTOinfo = bomService.FindById(BOMID);
        return BOMDTOinfo;
    }
    /// <summary>
    /// 获取该物料的已有版本中最大的旧版本
    /// </summary>
    /// <param name="invId"></param>
    /// <returns></returns>
    public string getFinalOldVersion(string invId)
    {
        return inventoryService.getFinalOldVersion(invId);
    }
    /// <summary>
    /// 生成新的版本
    /// </summary>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public string createNewVersion(string oldVersion)
    {
        string newVersion = string.Empty;

        LabelControl newVersionLbc = vh == null ? null : vh.WebVoucher.getLabelControl("NewVersion");
        if (!string.IsNullOrEmpty(oldVersion))
        {
            //旧版本号为纯数字
            int tempint = 0;
            // Pure numbers are incremented and keep their width: "0009" gives 10, and since "10"
            // is shorter than 4 characters it is padded to "0010"; "99" gives "100" with no
            // padding. Values too large for int fall through to the text branch.
            if (int.TryParse(oldVersion, out tempint))
            {
                tempint++;
                newVersion = tempint.ToString();
                //如何旧版本号是'000001'的形式，即有前几位补0，则在生成新版本号时也要保持原有的规律
                decimal tempdecimal = oldVersion.Length - newVersion.Length;
                if (tempdecimal > 0)
                {
                    newVersion = string.Format("{0:D" + oldVersion.Length + "}", tempint);
                }
            }
            else
            {
                //版本号含有字母或下划线、符号等
                //1.判断最后一位字符是否为数字
                Regex r = new Regex(@"\d+$");
                Match m = r.Match(oldVersion);
                if (!string.IsNullOrEmpty(m.Value))
                {
                    //最后一位字符是数字
                    int tempLen = m.Value.Length;
                    decimal tempf = 0;
                    decimal tempf1 = 0;
                    // Digit runs longer than 15 are split: the first 15 digits go into tempf and
                    // the rest into tempf1.
                    if (tempLen > 15)
                    {
                        tempf = decimal.Parse(m.Value.Substring(0, 15));
                        tempf1 = decimal.Parse(m.Value.Substring(15, m.Value.Length - 15));
                    }
                    else
                    {
                        tempf1 = decimal.Parse(m.Value);
                    }
                    tempf1++;
                    // When the incremented lower part grows past 15 digits, the upper part is
                    // incremented as a carry.
                    if (tempf1.ToString().Length > 15)
                    {
                        tempf++;
                    }
                    #region 旧版本
                    //替换原有版本的数字
                    newVersion = oldVersion.Remove(oldVersion.Length - tempLen);
                    //小数部分
                    if (tempf > 0)
                    {
                        string tempstr = tempf.ToString();
                        if (tempstr.Length < 15)
                        {
                            tempstr = string.Format("{0:D15}", tempf.ToString());
                        }
                        newVersion += tempstr;
                    }
                    //整数部分
                    if (tempf1.ToString().Length > 15)
                    {
                        newVersion += tempf1.ToString().Substring(0, 15);
                    }
                    #endregion
                    else
                    {
                        //自动生成的版本太长时给后补零
                        string temp = tempf1.ToString();
                        // A positive tempLen1 means the old number had leading zeros to keep. For
                        // "V009": digits "009", 9 becomes "10", tempLen1 = 4 - 1 - 2 = 1, so "10"
                        // is padded to 3 digits and the result is "V010".
                        decimal tempLen1 = oldVersion.Length - newVersion.Length - temp.Length;
                        if (tempLen1 > 0)
                        {
                            // For numbers over 8 digits, only the first 4 are parsed and
                            // zero-padded and the rest appended, keeping int.Parse within int
                            // range.
                            if (temp.Length > 8)
                            {
                                string temp1 = temp.Substring(0, 4);
                                string temp2 = temp.Substring(4, temp.Length - 4);
                                temp = string.Format("{0:D" + (tempLen1 + 4) + "}", int.Parse(temp1));
                                temp += temp2;
                            }
                            else
                            {
                                temp = string.Format("{0:D" + (tempLen1 + temp.Length) + "}", int.Parse(temp));
                            }
                        }
                        newVersion += temp;
                    }
                }
                else
                {
                    //如果为非数字，则在原有版本后加_1，作为新版本                    
                    newVersion = oldVersion + "_1";
                }
            }
        }
        // A result longer than the NewVersion field allows is cleared and an alert is shown. Ajax
        // calls have no vh, so they skip this check.
        if (newVersionLbc != null && newVersion.Length > newVersionLbc.MaxShowLength)
        {
            newVersion = string.Empty;
            ClientScript.RegisterStartupScript(this.GetType(), "eee", "MessageBox.Alert('d','自动生成的新版本号超长！');", true);
        }
        return newVersion;
    }
    #endregion

    #region  复制BOM
    /// <summary>
    /// 复制BOM
    /// </summary>
    /// <returns></returns>
    private List<BOMDTO> copyBOM(string originalBOMID, string newBOMID, string version, bool isOutterflag)
    {
        //子BOMID对新BOMID的键值对
        dic.Add(originalBOMID.ToLower(), newBOMID.ToLower());
        // The old-to-new ID pair was registered before any recursion, so a child that points back
        // to a BOM already in progress reuses its new ID instead of being copied again.
        List<BOMDTO> bomDTOs = new List<BOMDTO>();
        List<BOMDTO> bomDTOChildsTemp = new List<BOMDTO>();
        //根据原始BOMID获得物料清单对象
        BOMDTO originalBOMDTO = new BOMDTO();
        // The BOM is loaded without permission filtering, so children the user cannot list are
        // still copied; the loaded object itself becomes the copy once its ID is replaced.
        originalBOMDTO = bomService.FindByIdNoAuth(originalBOMID);
        //新BOMDTO按原始BOM拷贝，再修改需要修改的属性信息
        //为新BOMDTO的ID赋值
        originalBOMDTO.ID = newBOMID;
        string freeitemValue = string.Empty;
        string tempfreeitemValue = string.Empty;
        string tempstr = "freeitem{0}";
        // Builds a signature of freeitem0 to freeitem9, each written as "index:value" with "null"
        // for missing values, to use in the dicInvID key.
        for (int i = 0; i < 10; i++)
        {
            tempfreeitemValue = i + ":";
            tempfreeitemValue += originalBOMDTO.GetDynamicFieldValue(string.Format(tempstr, i)) == null ? "null" : originalBOMDTO.GetDynamicFieldValue(string.Format(tempstr, i)).ToString();
            freeitemValue += tempfreeitemValue;
        }
        originalBOMDTO.Version = version;
        // Nested copies keep appending "_1" until no other BOM has that version for the inventory
        // and free items and no copy in this run has used it: "2" can become "2_1", then "2_1_1".
        if (!isOutterflag)
        {
            while (!ValidateVersion(originalBOMDTO, originalBOMDTO.Version)
                || dicInvID.ContainsKey(originalBOMDTO.Idinventory.ToString() + "#" + originalBOMDTO.Version.ToLower() + "#" + freeitemValue))
            {
                originalBOMDTO.Version += "_1";
            }
        }
        //2013-01-25 怕复制后存在相同的版本号
        dicInvID.Add(originalBOMDTO.Idinventory.ToString() + "#" + originalBOMDTO.Version.ToLower() + "#" + freeitemValue, string.Empty);

        //为新BOMDTO的Disabled属性赋值
        originalBOMDTO.Disabled = false;
        //为新BOMDTO的IsDefaultBom属性赋值
        originalBOMDTO.IsDefaultBom = false;
        //设置状态为修改
        originalBOMDTO.Status = Ufida.T.EAP.Domains.DTOStatus.Changed;
        //为新BOMDTO的VoucherState属性赋值
        originalBOMDTO.VoucherState = iEnumService.getEnumValue("VoucherState", "00");
        //为新BOMDTO的Auditor属性赋值
        originalBOMDTO.Auditor = null;
        // Audit fields are cleared so the copy starts unaudited.
        originalBOMDTO.SetFieldValue("auditorID", string.Empty);//设置审核人ID
        originalBOMDTO.SetFieldValue("auditeddate", null);//设置审核日期
        //为新BOMDTO的Maker属性赋值
        UserInfo userinfo = TPContext.Current.User as UserInfo;
        // Maker and last-updated fields are set to the current user; UserID must parse as an int.
        originalBOMDTO.Maker = userinfo.PersonName;
        originalBOMDTO.MakerId = int.Parse(userinfo.UserID);
        originalBOMDTO.MadeDate = System.DateTime.Now;
        //为新BOMDTO的Updated属性赋值
        originalBOMDTO.UpdatedBy = userinfo.PersonName;
        originalBOMDTO.Updated = System.DateTime.Now;
        //为新BOMDTO的Reviser属性赋值
        originalBOMDTO.Reviser = null;
        // Reviser and source-document links are cleared so the copy does not point back to the
        // document the original came from.
        originalBOMDTO.ReviserId = 0;
        originalBOMDTO.ReviserDate = System.DateTime.MinValue;
        originalBOMDTO.IdsourceVoucherType = null;//清空源单据类型
        originalBOMDTO.SourceVoucherTypeName = null;//源单据类型名称
        originalBOMDTO.SourceVoucherCode = null;//源单据号
        originalBOMDTO.SourceVoucherDetailId = null;//清空源单据子件ID
        originalBOMDTO.SourceVoucherId = null;//清空源单据ID
        //为新BOMDTO的BOMChildDTOs赋值
        foreach (BOMChildDTO bomChildDTO in originalBOMDTO.BOMChildDTOs)
        {
            //为下级子项的父BOM值赋值
            bomChildDTO.Idbom = newBOMID;
            //如果组件有BOM
            if (bomChildDTO.IdchildBOM != null)
            {
                // A child BOM not copied yet gets a fresh ID and a recursive copy with the
                // top-level flag off; its descendants end up in the same result list.
                if (!dic.ContainsKey(bomChildDTO.IdchildBOM.ToString()))
                {
                    string childNewBOMID = Guid.NewGuid().ToString();
                    //生成子BOM
                    bomDTOChildsTemp.AddRange(copyBOM(bomChildDTO.IdchildBOM.ToString(), childNewBOMID, version, false));
                    //确定子件和新BOM的父子关系
                    bomChildDTO.IdchildBOM = childNewBOMID;
                    // The navigation object is dropped so that only IdchildBOM carries the link to
                    // the new child copy.
                    bomChildDTO.ChildBOM = null;
                }
                else
                {
                    // An already-copied child is pointed at the new ID recorded for it.
                    bomChildDTO.IdchildBOM = dic[bomChildDTO.IdchildBOM.ToString()];
                    bomChildDTO.ChildBOM = null;
                }
            }
        }

        // The result holds this BOM's copy first, followed by the copies of all its descendants.
        bomDTOs.Add(originalBOMDTO);
        bomDTOs.AddRange(bomDTOChildsTemp);
        //为返回值赋值       
        return bomDTOs;

    }
    #region 比较类
    /// <summary>
    /// Orders BOMs by descending BomDepth: depths 2 and 1 give CompareTo 1, which is negated to -1,
    /// so the depth-2 BOM comes first. A null argument compares as equal.
    /// </summary>
    public class BomDTOCompare : IComparer<BOMDTO>
    {
        #region IComparer<BOMDTO> 成员

        public int Compare(BOMDTO x, BOMDTO y)
        {
            int result = 0;
            if (x != null && y != null)
            {
                result = x.BomDepth.CompareTo(y.BomDepth);
            }
            return -result;
        }

        #endregion
    }
    #endregion
    /// <summary>
    /// For each dynamic key containing "freeitem", appends a clause like "and
    /// isnull(BOMDTO.freeitem3,'') = 'value'", with quotes doubled and a null value compared as an
    /// empty string; no such keys gives an empty string.
    /// </summary>
    public string getFreeitemInfo(BOMDTO bomdto, string dtoName)
    {
        string result = string.Empty;
        if (bomdto.DynamicPropertyKeys.Count > 0)
        {
            foreach (string strDynamicKey in bomdto.DynamicPropertyKeys)
            {
                if (strDynamicKey.ToLower().Contains("freeitem"))
                {
                    result += "and isnull({0}.{1},'') = '{2}'";
                    object invValueKey = bomdto.GetDynamicFieldValue(strDynamicKey);
                    string invValue = invValueKey == null ? string.Empty : invValueKey.ToString();
                    result = string.Format(result, dtoName, strDynamicKey, invValue.Replace("'", "''"));
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns false when any BOM, the source itself included, already has this version for the
    /// same inventory and free items. It returns true when there is no BOM, inventory or ID to
    /// check against.
    /// </summary>
    private bool ValidateVersionOut(BOMDTO bomdto, string newVersion)
    {
        if (bomdto == null || bomdto.Inventory == null || bomdto.Inventory.ID == null || bomdto.ID == null || bomdto.ID.ToString() == "null")
            return true;
        string tempVersion = newVersion;
        //避免存在单引号使sql 报错
        tempVersion = tempVersion.Replace("'", "''");

        string tempFreeitemWhere = getFreeitemInfo(bomdto, "BOMDTO");
        string sqlWhere = " BOMDTO.Version='" + tempVersion + "' and BOMDTO.idinventory='" + bomdto.Inventory.ID + "' " + tempFreeitemWhere;

        // A null table is treated as no match, so the version counts as free.
        UFTable uft = bomService.FindTable("BOMDTO.id", sqlWhere);
        if (uft != null)
        {
            if (uft.DataTable.Rows.Count > 0)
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
            return true;
        }
    }

    /// <summary>
    /// Same check as ValidateVersionOut, except that the BOM with bomdto's own ID is excluded from
    /// the matches.
    /// </summary>
    private bool ValidateVersion(BOMDTO bomdto, string newVersion)
    {
        if (bomdto == null || bomdto.Inventory == null || bomdto.Inventory.ID == null || bomdto.ID == null || bomdto.ID.ToString() == "null")
            return true;
        string tempVersion = newVersion;
        //避免存在单引号使sql 报错
        tempVersion = tempVersion.Replace("'", "''");

        string tempFreeitemWhere = getFreeitemInfo(bomdto, "BOMDTO");
        string sqlWhere = " BOMDTO.Version='" + tempVersion + "' and BOMDTO.idinventory='" + bomdto.Inventory.ID + "' and BOMDTO.ID<>'" + bomdto.ID + "' " + tempFreeitemWhere;

        UFTable uft = bomService.FindTable("BOMDTO.id", sqlWhere);
        if (uft != null)
        {
            if (uft.DataTable.Rows.Count > 0)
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
            return true;
        }
    }
    #endregion
}
