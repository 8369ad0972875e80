/*
 * Runs the card page for editing a member type, built on BaseInfoCardController for IMemberType
 * and MemberTypeDTO. It adjusts the voucher template: sort order of the search query, reference
 * and drop-down filters, tab order, table heights and the names of client event handlers. It also
 * sets control state from CurrentDTO. The account option "AA"/"IsInventoryClass", read through
 * getInventoryClassVisibility, decides both the default DiscountType and IntegralType and which
 * drop-down filters apply. Ajax methods let the client fetch inventory data, ask whether a type
 * has members, and pass import data through a cache keyed by name. StorageCheck runs before save
 * and counts rule conflicts, both against saved rows through SQL and among the submitted rows
 * through CheckDate, returning the counts keyed by kind.
 */
using AjaxPro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;


using Ufida.T.CodingRule;
using Ufida.T.DocumentManager;

using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
// using Ufida.T.EAP.DTO; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.Query;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Domains.Filter;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.SystemModel;
using Ufida.T.AA.Interface;
using Ufida.T.UIP;
using Ufida.T.UIP.Security;
using Ufida.T.UIP.Util;
using Ufida.T.UIP.DocSchemeShare;
using Ufida.T.UIP.Query;
using Ufida.T.UIP.ViewPlan;
using Ufida.T.UIP.Resource;
using Ufida.T.UIP.AccessControl;
using Ufida.T.UIP.Events;
using Ufida.T.UIP.Auth;
using Ufida.T.UIP.Auth.SchemeUtil;
using Ufida.T.EAP.DataStruct;
using Ufida.T.BAP.Web.BaseInfo.Card;
using Ufida.T.BAP.Web.Base.Attribute;


using Ufida.T.AA.DR.Integral;
using Ufida.T.AA.DR.Storage;

using Ufida.T.AA.DR.DTO;

using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.BI;
using Ufida.T.AA.DR.DataImport;
using System.Collections;
using Ufida.T.SM.AccountOption;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.AA.DR.UIP.ImportExport;
using Ufida.T.AA.DTO;
using Ufida.T.SCM.Base;

namespace Ufida.T.AA.DR.UIP
{
    /// <summary>
    /// 会员类型 编辑界面
    /// </summary>
    [ClientObject("Ufida.T.AA.DR.Client.MemberTypeEdit")]
    public class MemberTypeEdit : BaseInfoCardController<IMemberType, MemberTypeDTO>
    {
        /// <summary>
        /// Obtained by casting ServiceFactory.getService() with "as", so it is null if that service
        /// is not an IEnumService. In the code shown it is read only in SetVoucherControlState, to
        /// fetch the default enum items.
        /// </summary>
        IEnumService iEnumService = ServiceFactory.getService() as IEnumService;

        /// <summary>
        /// 会员类型Service对象
        /// </summary>
        IMemberType iMemberTypeService = ServiceFactory.getService() as IMemberType;
        /// <summary>
        /// 导入javascript文件
        /// </summary>
        protected override void ImportJsFile()
        {
            // The base scripts are added first, and this page's two scripts are added after them.
            base.ImportJsFile();
            this.AddJsFile("BaseInfo/DR/Js/AADR-resx.js");
            this.AddJsFile("BaseInfo/DR/MemberType/Js/MemberTypeCard.js");


        }

        /// <summary>
        /// 设置工具栏
        /// </summary>
        protected override void SetToolbarState() { }

        /// <summary>
        /// 初始化模板信息
        /// </summary>
        protected override void InitTemplateInfo()
        {
            // Adds a default sort by code only when the query has no sort yet. ToLower makes the
            // test case-insensitive, so an existing "ORDER BY" is also detected and no second
            // clause is appended. This runs before base.InitTemplateInfo, so the base method
            // already sees the final SQL.
            if (!SearchSql.ToLower().Contains("order by"))
            {
                SearchSql += " order by MemberTypeDTO.Code asc";
            }
            base.InitTemplateInfo();
        }

        /// <summary>
        /// 设置界面控件状态
        /// </summary>
        protected override void SetVoucherControlState()
        {
            // ControlLabelIsEdit writes its flag straight into ReadOnly, so InitPassword is
            // read-only exactly when IsNeedPwd is false.
            ControlLabelIsEdit(new string[] { "InitPassword" }, CurrentDTO.IsNeedPwd == false);
            // BottomAmount is read-only when CanOverAmount is above zero. A null CanOverAmount
            // counts as 0, which leaves the field editable.
            ControlLabelIsEdit(new string[] { "BottomAmount" }, (CurrentDTO.CanOverAmount ?? 0) > 0);
            //如果库存管理库存选项 未选择按换分类，需要做默认值
            if (!getInventoryClassVisibility())
            {
                // When the inventory-class option is off, a missing or empty DiscountType or
                // IntegralType defaults to the InventoryAndBrand item. A value that already has a
                // non-empty Id is kept. Both properties may end up pointing to the same EnumItem
                // object.
                EnumItem enumItem = iEnumService.getEnumItem(PromotionMemberType.InventoryAndBrand);
                if (CurrentDTO.DiscountType == null || string.IsNullOrEmpty(CurrentDTO.DiscountType.Id))
                {
                    CurrentDTO.DiscountType = enumItem;
                    CurrentDTO.DiscountType.Id = PromotionMemberType.InventoryAndBrand;
                }

                if (CurrentDTO.IntegralType == null || string.IsNullOrEmpty(CurrentDTO.IntegralType.Id))
                {
                    CurrentDTO.IntegralType = enumItem;
                    CurrentDTO.IntegralType.Id = PromotionMemberType.InventoryAndBrand;
                }
            }
            else
            {
                // When the option is on, the same defaulting uses the InventoryAndClass item
                // instead. After either branch, both Ids are set before ControlTableCol reads
                // them.
                EnumItem enumItem = iEnumService.getEnumItem(PromotionMemberType.InventoryAndClass);
                if (CurrentDTO.DiscountType == null || string.IsNullOrEmpty(CurrentDTO.DiscountType.Id))
                {
                    CurrentDTO.DiscountType = enumItem;
                    CurrentDTO.DiscountType.Id = PromotionMemberType.InventoryAndClass;
                }

                if (CurrentDTO.IntegralType == null || string.IsNullOrEmpty(CurrentDTO.IntegralType.Id))
                {
                    CurrentDTO.IntegralType = enumItem;
                    CurrentDTO.IntegralType.Id = PromotionMemberType.InventoryAndClass;
                }
            }
            // The resolved type picks which detail column is shown. For example, an Id equal to
            // InventoryAndClass shows InventoryClass and hides Brand in that table.
            ControlTableCol("DiscountDetails", CurrentDTO.DiscountType.Id);
            ControlTableCol("IntegralDetails", CurrentDTO.IntegralType.Id);


            //统一表格分页明细的样式
            VoucherInfo.FindTable("IntegralDetails").SetFieldValue("TableFixedHeight", "228");
            // Both integral tables get a fixed height of 228 and one empty row, so the paged
            // detail tables look alike. The discount and storage-rule tables below get 320, and
            // the integral-for-storage table gets 352.
            VoucherInfo.FindTable("IntegralDoubleDetails").SetFieldValue("TableFixedHeight", "228");
            VoucherInfo.FindTable("IntegralDetails").SetFieldValue("EmptyRowCount", "1");
            VoucherInfo.FindTable("IntegralDoubleDetails").SetFieldValue("EmptyRowCount", "1");
            VoucherInfo.FindTable("DiscountDetails").SetFieldValue("TableFixedHeight", "320");
            VoucherInfo.FindTable("StorageRuleDetails").SetFieldValue("TableFixedHeight", "320");
            VoucherInfo.FindTable("IntegralForStorageRuleDetails").SetFieldValue("TableFixedHeight", "352");

            // Typing into WeekDayDesc through a drop-down is turned off. RegisterClientEvent sets
            // the same control to multi-select reference mode.
            VoucherInfo.FindLabelControl("WeekDayDesc").SetFieldValue("AllowDropDown", "false");
        }

        /// <summary>
        /// 设置界面元素状态
        /// </summary>
        protected override void SetVoucherState()
        {
        }

        /// <summary>
        /// 注册界面事件
        /// </summary>
        protected override void RegisterClientEvent()
        {
            // The base handlers are registered first. Each value set after it is the name of the
            // client function to call for that voucher or body event.
            base.RegisterClientEvent();
            VoucherInfo.OnRefChanged = "OnRefChangedHandler";
            VoucherInfo.OnRefClick = "OnRefClickHandler";
            VoucherInfo.SetFieldValue("OnBodyTabClick", "OnBodyTabClickHandler");
            VoucherInfo.OnValueChange = "OnValueChangeHandler";

            VoucherInfo.OnRefClicked = "OnRefClickedHandler";
            VoucherInfo.SetFieldValue("OnBodyRefChanged", "OnBodyRefChangedHandler");
            VoucherInfo.SetFieldValue("OnBodyValueChange", "OnBodyValueChangeHandler");
            VoucherInfo.SetFieldValue("OnBodyRefClick", "OnBodyRefClickHandler");
            VoucherInfo.SetFieldValue("OnBodyRefCboClick", "OnBodyRefCboClickHandler");

            // The row-enter handler is attached to whichever table sits at index 3 of Tables. The
            // other table settings in this class look tables up by name, so reordering the
            // template tables moves this handler to a different table.
            VoucherInfo.Tables[3].OnEnterRow = "OnStorageRuleDetailRowEnterHandler";
            LabelControlInfo weekDayDesc = VoucherInfo.FindLabelControl("WeekDayDesc");
            // Only if the WeekDayDesc control exists is it switched to multi-select mode and its
            // reference limited to idEnum '405'.
            if (weekDayDesc != null)
            {
                weekDayDesc.SetFieldValue("refMultiMode", true);
                weekDayDesc.RefWhere = " idEnum='405' ";
            }
        }

        /// <summary>
        /// 加载参照
        /// </summary>
        protected override void LoadRef()
        {
            // The base filters are set first, because specialWhere starts with " and" and is
            // appended to them with +=. The clause limits the Inventory and Inventory_Code columns
            // of both detail tables to items where IsSale or IsLaborCost is 1.
            base.LoadRef();
            string specialWhere = " and (InventoryDTO.IsSale=1 or InventoryDTO.IsLaborCost=1) ";

            VoucherInfo.FindTable("DiscountDetails").FindColumn("Inventory").DropDownWhere += specialWhere;
            VoucherInfo.FindTable("DiscountDetails").FindColumn("Inventory").RefWhere += specialWhere;
            VoucherInfo.FindTable("DiscountDetails").FindColumn("Inventory_Code").DropDownWhere += specialWhere;
            VoucherInfo.FindTable("DiscountDetails").FindColumn("Inventory_Code").RefWhere += specialWhere;

            VoucherInfo.FindTable("IntegralDetails").FindColumn("Inventory").DropDownWhere += specialWhere;
            VoucherInfo.FindTable("IntegralDetails").FindColumn("Inventory").RefWhere += specialWhere;
            VoucherInfo.FindTable("IntegralDetails").FindColumn("Inventory_Code").DropDownWhere += specialWhere;
            VoucherInfo.FindTable("IntegralDetails").FindColumn("Inventory_Code").RefWhere += specialWhere;
            // This follows the same option as the defaults in SetVoucherControlState. When it is
            // off, both type drop-downs are limited to Code '02'. When it is on, their filters are
            // cleared, and the InventoryClass columns are limited to classes that are not
            // disabled; these are replaced with =, not appended.
            if (!getInventoryClassVisibility())
            {
                string brandWhere = " Code = '02'";
                VoucherInfo.FindLabelControl("DiscountType").DropDownWhere = brandWhere;
                VoucherInfo.FindLabelControl("IntegralType").DropDownWhere = brandWhere;
            }
            else
            {
                VoucherInfo.FindLabelControl("DiscountType").DropDownWhere = string.Empty;
                VoucherInfo.FindLabelControl("IntegralType").DropDownWhere = string.Empty;
                string InventoryClassWhere = " inventoryclassdto.disabled = 0 ";
                VoucherInfo.FindTable("DiscountDetails").FindColumn("InventoryClass").DropDownWhere = InventoryClassWhere;
                VoucherInfo.FindTable("DiscountDetails").FindColumn("InventoryClass").RefWhere = InventoryClassWhere;
                VoucherInfo.FindTable("IntegralDetails").FindColumn("InventoryClass").DropDownWhere = InventoryClassWhere;
                VoucherInfo.FindTable("IntegralDetails").FindColumn("InventoryClass").RefWhere = InventoryClassWhere;
            }
        }

        /// <summary>
        /// 注册AjaxMethod
        /// </summary>
        protected override void RegisterAjaxMethod()
        {
            // Adds nothing beyond the base registration.
            base.RegisterAjaxMethod();
        }

        /// <summary>
        /// 设置注册客户端对象的参数
        /// </summary>
        /// <param name="param"></param>
        protected override void SetRegisterClientObjectParam(Dictionary<string, string> param)
        {
            base.SetRegisterClientObjectParam(param);
            // Passes the "SM" Retail and NewRetail account flags to the client object as the
            // ToString text of each value.
            param.Add("IsEnableRetail", SCMOption.GetBoolAccValue("SM", "Retail").ToString());
            param.Add("IsEnableNewRetail", SCMOption.GetBoolAccValue("SM", "NewRetail").ToString());
        }

        /// <summary>
        /// 初始化静态界面模板，以减轻客户端脚本执行压力
        /// </summary>
        protected override void InitStaticVoucherTemplate()
        {
            // The InitPassword title comes from the resource message, with the control's MaxLength
            // filled into its placeholder. This is done before base.InitStaticVoucherTemplate
            // runs.
            LabelControlInfo initLabel = VoucherInfo.FindLabelControl("InitPassword");
            initLabel.SetFieldValue("FormatTitle", string.Format(ResourceHelper.GetResourceValue("AADR", "AADR_Msg_00001"), initLabel.MaxLength));
            base.InitStaticVoucherTemplate();

            // Sets the order of the body tabs, placing TabHead2 before TabHead0, then TabHead3 and
            // TabHead4.
            VoucherInfo.SetFieldValue("BodyTabOrder", "TabHead2,TabHead0,TabHead3,TabHead4");

            // Each table is looked up and checked for null before its assist bar is hidden, so a
            // template without one of these five tables is simply skipped.
            if (VoucherInfo.FindTable("IntegralDoubleDetails") != null)
            {
                VoucherInfo.FindTable("IntegralDoubleDetails").SetFieldValue("ShowAssistBar", false);
            }
            if (VoucherInfo.FindTable("DiscountDetails") != null)
            {
                VoucherInfo.FindTable("DiscountDetails").SetFieldValue("ShowAssistBar", false);
            }
            if (VoucherInfo.FindTable("IntegralDetails") != null)
            {
                VoucherInfo.FindTable("IntegralDetails").SetFieldValue("ShowAssistBar", false);
            }
            if (VoucherInfo.FindTable("StorageRuleDetails") != null)
            {
                VoucherInfo.FindTable("StorageRuleDetails").SetFieldValue("ShowAssistBar", false);
            }

            if (VoucherInfo.FindTable("IntegralForStorageRuleDetails") != null)
            {
                VoucherInfo.FindTable("IntegralForStorageRuleDetails").SetFieldValue("ShowAssistBar", false);
            }
        }

        /// <summary>
        /// AJAX 页面事件处理
        /// </summary>
        /// <param name="action"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override Ufida.T.BAP.Web.Base.AjaxAction.ResponseData ExecuteAjaxActionInternal(string action, Dictionary<string, object> data)
        {
            // Adds no actions of its own; every action goes to the base handler.
            return base.ExecuteAjaxActionInternal(action, data);
        }
        private static bool getInventoryClassVisibility()
        {
            // Only the exact string "1" counts as on. Any other value, including null, gives
            // false.
            if (GetProperty("AA", "IsInventoryClass").Value == "1")
                return true;
            return false;
        }
        /// <summary>
        /// 获取账套参数值
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        private static AccInformationDTO GetProperty(string sysId, string property)
        {
            // Looks up one account setting by system id and property name through the account
            // option service, obtained with an "as" cast.
            return (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo(sysId, property);
        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Null gives an empty string. Any other value is turned into text with each single
            // quote doubled, for example O'Neil becomes O''Neil. This way the value cannot end the
            // '...' literal that the queries below wrap around it.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
        #region 界面控制
        /// <summary>
        /// 设置实体只读状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="isEdit"></param>
        private void ControlLabelIsEdit(string[] ids, bool isEdit)
        {
            // The isEdit argument is stored as ReadOnly, so passing true makes every listed
            // control read-only.
            foreach (string id in ids)
            {
                VoucherInfo.FindLabelControl(id).SetFieldValue("ReadOnly", isEdit);
            }
        }

        /// <summary>
        /// 设置表格显示状态
        /// </summary>
        /// <param name="names"></param>
        /// <param name="isEdit"></param>
        private void ControlTableIsEdit(string[] names, bool isEdit)
        {
            foreach (string name in names)
            {
                // Sets the Visible flag of each named table to the given value.
                VoucherInfo.FindTable(name).Visible = isEdit;
            }
        }

        /// <summary>
        /// 设置表体列出数显示
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="id"></param>
        private void ControlTableCol(string tableName, string id)
        {
            // Compares the Id case-insensitively, using the current culture. If the Id matches one
            // of the two types, exactly one of the two columns is shown; any other Id hides both.
            VoucherInfo.FindTable(tableName).FindColumn("InventoryClass").Visible = id.Equals(PromotionMemberType.InventoryAndClass, StringComparison.CurrentCultureIgnoreCase);
            VoucherInfo.FindTable(tableName).FindColumn("Brand").Visible = id.Equals(PromotionMemberType.InventoryAndBrand, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 根据单据信息设置ui界面的页签显示或不显示
        /// </summary>
        private void ControlTabVisible()
        {
            // Visible, Enable and the CSS class of each tab follow one flag: TabHead0 follows
            // IsIntegral, TabHead2 IsDiscount, TabHead3 IsStorage, and TabHead4 needs both
            // IsIntegral and IsStorage. Tabs with other names are not touched.
            foreach (TabInfo tab in VoucherInfo.Tabs)
            {
                if (tab.Name == "TabHead0")
                {
                    tab.Visible = CurrentDTO.IsIntegral;
                    tab.Enable = CurrentDTO.IsIntegral;
                    if (CurrentDTO.IsIntegral)
                    {
                        tab.SetFieldValue("className", "selected");
                    }
                    else
                    {
                        tab.SetFieldValue("className", "notselect");
                    }
                }
                else if (tab.Name == "TabHead2")
                {
                    tab.Visible = CurrentDTO.IsDiscount;
                    tab.Enable = CurrentDTO.IsDiscount;
                    if (CurrentDTO.IsDiscount)
                    {
                        tab.SetFieldValue("className", "selected");
                    }
                    else
                    {
                        tab.SetFieldValue("className", "notselect");
                    }
                }
                else if (tab.Name == "TabHead3")
                {
                    tab.Visible = CurrentDTO.IsStorage;
                    tab.Enable = CurrentDTO.IsStorage;
                    if (CurrentDTO.IsStorage)
                    {
                        tab.SetFieldValue("className", "selected");
                    }
                    else
                    {
                        tab.SetFieldValue("className", "notselect");
                    }
                }
                else if (tab.Name == "TabHead4")
                {
                    tab.Visible = CurrentDTO.IsIntegral && CurrentDTO.IsStorage;
                    tab.Enable = CurrentDTO.IsIntegral && CurrentDTO.IsStorage;
                    if (CurrentDTO.IsIntegral && CurrentDTO.IsStorage)
                    {
                        tab.SetFieldValue("className", "selected");
                    }
                    else
                    {
                        tab.SetFieldValue("className", "notselect");
                    }
                }
            }
        }

        /// <summary>
        /// 根据单据信息设置ui界面的页签内容显示或不显示
        /// </summary>
        private void ControlTableVisible()
        {
            // Group box visibility mirrors the tab rules: GroupBox5 follows IsDiscount, GroupBox3
            // and 4 follow IsIntegral, GroupBox6 follows IsStorage, and GroupBox7 needs both
            // IsIntegral and IsStorage.
            foreach (WebControlInfo webControls in VoucherInfo.WebControls)
            {
                if (webControls.Name == "TabHead_GroupBox5")
                {
                    webControls.SetFieldValue("Visible", CurrentDTO.IsDiscount);
                }
                else if (webControls.Name == "TabHead_GroupBox3" || webControls.Name == "TabHead_GroupBox4")
                {
                    webControls.SetFieldValue("Visible", CurrentDTO.IsIntegral);
                }
                if (webControls.Name == "TabHead_GroupBox6")
                {
                    webControls.SetFieldValue("Visible", CurrentDTO.IsStorage);
                }
                if (webControls.Name == "TabHead_GroupBox7")
                {
                    webControls.SetFieldValue("Visible", CurrentDTO.IsIntegral && CurrentDTO.IsStorage);
                }
            }
        }
        #endregion

        #region 交互方法
        /// <summary>
        /// 获取商品档案信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AjaxMethod]
        public InventoryDTO GetInventoryDTO(object id)
        {
            // Passes the id through to GetAAData.GetInventoryDTO and returns its result unchanged.
            return GetAAData.GetInventoryDTO(id);
        }

        /// <summary>
        /// 保存检查客户端校验的前检查
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [AjaxMethod]
        public Dictionary<string, object> StorageCheck(MemberTypeDTO dto)
        {
            // Each result key counts conflicts of one kind: "Disposable", "Cumulative" and
            // "SameIntegralful". "InventoryClassHasParent" holds the exception's OperatingValue
            // instead. An empty dictionary means no conflict was found.
            Dictionary<string, object> result = new Dictionary<string, object>();

            string checkSql = string.Empty;

            // 使用折扣金额作为key，存储日期范围集合的字典，日期范围形如[["2014-5-1","2014-10-20"],["2014-9-20","2014-12-08"]]
            Dictionary<string, IList<DateTime[]>> disposableDates = new Dictionary<string, IList<DateTime[]>>();
            Dictionary<string, IList<DateTime[]>> cumulativeDates = new Dictionary<string, IList<DateTime[]>>();
            // Collects the ids of rows that are modified or deleted in this submission as a quoted
            // list. For two rows a and b this gives 'a','b' once the trailing comma is trimmed.
            // The queries exclude these ids, so the stored versions of edited or deleted rows are
            // not compared; edited rows are compared through their new values instead.
            string ids = string.Empty;
            foreach (StorageRuleDTO storageRule in dto.StorageRuleDetails)
            {
                if ((storageRule.Status == DTOStatus.Modified || storageRule.Status == DTOStatus.Deleted))
                {
                    ids = ids + "'" + EscapeSql(storageRule.ID) + "',";
                }
            }
            ids = ids.TrimEnd(',');
            foreach (StorageRuleDTO storageRuleDTO in dto.StorageRuleDetails)
            {
                // Only rows still kept are checked; deleted rows never enter the date maps or the
                // queries.
                if (storageRuleDTO.Status != DTOStatus.Deleted)
                {
                    // The in-memory key is FullAmount with its fractional part cut off, so 100.50
                    // and 100.00 both become "100" and share one date list. The SQL below still
                    // compares fullamount exactly.
                    string key = storageRuleDTO.FullAmount.ToString();
                    if (key.Contains('.'))
                    {
                        key = key.Split('.')[0];
                    }
                    DateTime effectiveDate = storageRuleDTO.EffectiveDate;
                    DateTime expirationDate = storageRuleDTO.ExpirationDate;
                    // An unset EffectiveDate stays DateTime.MinValue, and an unset ExpirationDate
                    // becomes DateTime.MaxValue. A row with neither date therefore covers every
                    // date and overlaps any other row with the same key.
                    if (storageRuleDTO.EffectiveDate == DateTime.MinValue)
                    {
                        effectiveDate = DateTime.MinValue;
                    }
                    if (storageRuleDTO.ExpirationDate == DateTime.MinValue)
                    {
                        expirationDate = DateTime.MaxValue;
                    }
                    DateTime[] datetime = new DateTime[] { effectiveDate, expirationDate };
                    string type = storageRuleDTO.StorageType.Id;
                    // Rows of type "2099" are grouped into disposableDates, and rows of type
                    // "2100" into cumulativeDates. A row of any other type joins neither map, but
                    // it is still queried, and any database hit for it is counted under
                    // "Cumulative".
                    if (storageRuleDTO.StorageType.Id.Equals("2099", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!disposableDates.ContainsKey(key))
                        {
                            IList<DateTime[]> dates = new List<DateTime[]>();
                            dates.Add(datetime);
                            disposableDates.Add(key, dates);
                        }
                        else
                        {
                            disposableDates[key].Add(datetime);
                        }
                    }
                    if (storageRuleDTO.StorageType.Id.Equals("2100", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!cumulativeDates.ContainsKey(key))
                        {
                            IList<DateTime[]> dates = new List<DateTime[]>();
                            dates.Add(datetime);
                            cumulativeDates.Add(key, dates);
                        }
                        else
                        {
                            cumulativeDates[key].Add(datetime);
                        }
                    }

                    // Counts saved rows of the same member type, full amount and storage type
                    // whose range overlaps this row. The three unioned branches test whether the
                    // new start falls in the saved range, the new end falls in the saved range, or
                    // the saved start falls in the new range. Null saved dates stand for the
                    // minimum and maximum dates. For example, a saved range of days 10–20 and a
                    // new one of days 15–25 match on the first branch.
                    checkSql = @"select COUNT(*) from (
                            SELECT sc.id
                            FROM   [AA_DR_MemberType_StorageRule] sc
                            WHERE   fullamount = " + storageRuleDTO.FullAmount +
                            @" 
                                    AND ( " + TPDateTime.ToSQL(effectiveDate) + @" BETWEEN isnull(sc.effectivedate," + TPDateTime.ToSQL(DateTime.MinValue) + @") AND isnull(sc.expirationdate," + TPDateTime.ToSQL(DateTime.MaxValue) + @") )
                                    AND idMemberTypeDTO = '" + EscapeSql(dto.ID) + @"'  
                                    AND storagetype='" + EscapeSql(type) + @"'" + (storageRuleDTO.Status == DTOStatus.Modified ? " AND ID<> '" + EscapeSql(storageRuleDTO.ID) + "'" : string.Empty) +
                                    (string.IsNullOrEmpty(ids) ? string.Empty : "AND sc.id not in (" + ids + ")") +
                            @"union 
                            SELECT sc.id
                            FROM   [AA_DR_MemberType_StorageRule] sc
                            WHERE   fullamount = " + storageRuleDTO.FullAmount +
                            @" 
                                    AND ( " + TPDateTime.ToSQL(expirationDate) + @" BETWEEN isnull(sc.effectivedate," + TPDateTime.ToSQL(DateTime.MinValue) + @") AND isnull(sc.expirationdate," + TPDateTime.ToSQL(DateTime.MaxValue) + @") ) 
                                    AND idMemberTypeDTO = '" + EscapeSql(dto.ID) + @"'  
                                    AND storagetype='" + EscapeSql(type) + @"'" + (storageRuleDTO.Status == DTOStatus.Modified ? " AND ID<> '" + EscapeSql(storageRuleDTO.ID) + "'" : string.Empty) +
                                    (string.IsNullOrEmpty(ids) ? string.Empty : "AND sc.id not in (" + ids + ")") +
                            @"union 
                            SELECT sc.id
                            FROM   [AA_DR_MemberType_StorageRule] sc
                            WHERE   fullamount = " + storageRuleDTO.FullAmount +
                            @" 
                                    AND ( isnull(sc.effectivedate," + TPDateTime.ToSQL(DateTime.MinValue) + @") BETWEEN " + TPDateTime.ToSQL(effectiveDate) + @" AND " + TPDateTime.ToSQL(expirationDate) + @" ) 
                                    AND idMemberTypeDTO = '" + EscapeSql(dto.ID) + @"'  
                                    AND storagetype='" + EscapeSql(type) + @"'" + (storageRuleDTO.Status == DTOStatus.Modified ? " AND ID<> '" + EscapeSql(storageRuleDTO.ID) + "'" : string.Empty) +
                                    (string.IsNullOrEmpty(ids) ? string.Empty : "AND sc.id not in (" + ids + ")") +
                            @"
                            ) temp";

                    // A nonzero count adds one to the kind's counter. The increase is one per
                    // submitted row, however many saved rows it overlaps.
                    if (Convert.ToInt32(CurrentService.FindValue(checkSql)) > 0)
                    {
                        if (type.Equals("2099", StringComparison.CurrentCultureIgnoreCase))
                        {
                            if (!result.ContainsKey("Disposable"))
                            {
                                result.Add("Disposable", 1);
                            }
                            else
                            {
                                result["Disposable"] = (int)result["Disposable"] + 1;
                            }
                        }
                        else
                        {
                            if (!result.ContainsKey("Cumulative"))
                            {
                                result.Add("Cumulative", 1);
                            }
                            else
                            {
                                result["Cumulative"] = (int)result["Cumulative"] + 1;
                            }
                        }
                    }
                }
            }

            //循环验证，日期交叉的弹出提示
            if (disposableDates.Count > 0)//相同金额已经有（　消费折扣）的情况下
            {
                // Each amount group is checked on its own, and all groups add to the same counter
                // in result.
                foreach (IList<DateTime[]> datetimeList in disposableDates.Values)
                {
                    result = CheckDate(datetimeList, "Disposable", result);
                }
            }
            if (cumulativeDates.Count > 0)//相同金额已经有（累计折扣）的情况下
            {
                foreach (IList<DateTime[]> datetimeList in cumulativeDates.Values)
                {
                    result = CheckDate(datetimeList, "Cumulative", result);
                }
            }

            // Repeats the same two-stage check for IntegralForStorageRuleDetails. The key is
            // FullIntegral, there is no storage-type split, and both database and in-memory
            // overlaps count under "SameIntegralful".
            Dictionary<string, IList<DateTime[]>> disposableIFSRDates = new Dictionary<string, IList<DateTime[]>>();
            string idsIFSR = string.Empty;
            foreach (IntegralForStorageRuleDTO storageRule in dto.IntegralForStorageRuleDetails)
            {
                if ((storageRule.Status == DTOStatus.Modified || storageRule.Status == DTOStatus.Deleted))
                {
                    idsIFSR = idsIFSR + "'" + EscapeSql(storageRule.ID) + "',";
                }
            }
            idsIFSR = idsIFSR.TrimEnd(',');
            foreach (IntegralForStorageRuleDTO storageRuleDTO in dto.IntegralForStorageRuleDetails)
            {
                if (storageRuleDTO.Status != DTOStatus.Deleted)
                {
                    // Like the amount key above, the fractional part of FullIntegral is cut off
                    // for grouping only.
                    string key = storageRuleDTO.FullIntegral.ToString();
                    if (key.Contains('.'))
                    {
                        key = key.Split('.')[0];
                    }
                    DateTime effectiveDate = storageRuleDTO.EffectiveDate;
                    DateTime expirationDate = storageRuleDTO.ExpirationDate;
                    if (storageRuleDTO.EffectiveDate == DateTime.MinValue)
                    {
                        effectiveDate = DateTime.MinValue;
                    }
                    if (storageRuleDTO.ExpirationDate == DateTime.MinValue)
                    {
                        expirationDate = DateTime.MaxValue;
                    }
                    DateTime[] datetime = new DateTime[] { effectiveDate, expirationDate };
                    if (!disposableIFSRDates.ContainsKey(key))
                    {
                        IList<DateTime[]> dates = new List<DateTime[]>();
                        dates.Add(datetime);
                        disposableIFSRDates.Add(key, dates);
                    }
                    else
                    {
                        disposableIFSRDates[key].Add(datetime);
                    }

                    // Uses the same three-way overlap test against the IntegralForStorageRule
                    // table, matching on fullintegral and member type only, with no storagetype
                    // condition.
                    checkSql = @"select COUNT(*) from (
                            SELECT sc.id
                            FROM   [AA_DR_MemberType_IntegralForStorageRule] sc
                            WHERE   fullintegral = " + storageRuleDTO.FullIntegral +
                            @" 
                                    AND ( " + TPDateTime.ToSQL(effectiveDate) + @" BETWEEN isnull(sc.effectivedate," + TPDateTime.ToSQL(DateTime.MinValue) + @") AND isnull(sc.expirationdate," + TPDateTime.ToSQL(DateTime.MaxValue) + @") )
                                    AND idMemberTypeDTO = '" + EscapeSql(dto.ID) + @"' " + (storageRuleDTO.Status == DTOStatus.Modified ? " AND ID<> '" + EscapeSql(storageRuleDTO.ID) + "'" : string.Empty) +
                                    (string.IsNullOrEmpty(idsIFSR) ? string.Empty : "AND sc.id not in (" + idsIFSR + ")") +
                            @"union 
                            SELECT sc.id
                            FROM   [AA_DR_MemberType_IntegralForStorageRule] sc
                            WHERE   fullintegral = " + storageRuleDTO.FullIntegral +
                            @" 
                                    AND ( " + TPDateTime.ToSQL(expirationDate) + @" BETWEEN isnull(sc.effectivedate," + TPDateTime.ToSQL(DateTime.MinValue) + @") AND isnull(sc.expirationdate," + TPDateTime.ToSQL(DateTime.MaxValue) + @") ) 
                                    AND idMemberTypeDTO = '" + EscapeSql(dto.ID) + @"' " + (storageRuleDTO.Status == DTOStatus.Modified ? " AND ID<> '" + EscapeSql(storageRuleDTO.ID) + "'" : string.Empty) +
                                    (string.IsNullOrEmpty(idsIFSR) ? string.Empty : "AND sc.id not in (" + idsIFSR + ")") +
                            @"union 
                            SELECT sc.id
                            FROM   [AA_DR_MemberType_IntegralForStorageRule] sc
                            WHERE   fullintegral = " + storageRuleDTO.FullIntegral +
                            @" 
                                    AND ( isnull(sc.effectivedate," + TPDateTime.ToSQL(DateTime.MinValue) + @") BETWEEN " + TPDateTime.ToSQL(effectiveDate) + @" AND " + TPDateTime.ToSQL(expirationDate) + @" ) 
                                    AND idMemberTypeDTO = '" + EscapeSql(dto.ID) + @"' " + (storageRuleDTO.Status == DTOStatus.Modified ? " AND ID<> '" + EscapeSql(storageRuleDTO.ID) + "'" : string.Empty) +
                                    (string.IsNullOrEmpty(idsIFSR) ? string.Empty : "AND sc.id not in (" + idsIFSR + ")") +
                            @"
                            ) temp";

                    // As above, each submitted row that overlaps saved rows adds one.
                    if (Convert.ToInt32(CurrentService.FindValue(checkSql)) > 0)
                    {
                        if (!result.ContainsKey("SameIntegralful"))
                        {
                            result.Add("SameIntegralful", 1);
                        }
                        else
                        {
                            result["SameIntegralful"] = (int)result["SameIntegralful"] + 1;
                        }
                    }
                }


            }
            if (disposableIFSRDates.Count > 0)//相同金额已经有（　储值折扣规则）的情况下
            {
                foreach (IList<DateTime[]> datetimeList in disposableIFSRDates.Values)
                {
                    result = CheckDate(datetimeList, "SameIntegralful", result);
                }
            }


            // Only a BusinessException from this check is caught, and its OperatingValue goes into
            // the result. Any other exception leaves StorageCheck. The key is added just once, so
            // Add cannot meet an existing entry.
            try
            {
                iMemberTypeService.CheckInventoryClassHasParent(dto);
            }
            catch (BusinessException ex)
            {
                result.Add("InventoryClassHasParent", ex.OperatingValue);
            }



            return result;
        }

        /// <summary>
        /// 检查日期是否交叉
        /// </summary>
        /// <param name="datetimeList"></param>
        /// <param name="error"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        private Dictionary<string, object> CheckDate(IList<DateTime[]> datetimeList, string error, Dictionary<string, object> dic)
        {
            // Fewer than two ranges means there is no pair to compare. Each of the three tests
            // adds one on its own, so a pair can add up to 3. For example, ranges 10–20 and 15–25
            // add 2, identical ranges add 3, and ranges 10–20 and 20–30 add 2 because they share
            // day 20. The value therefore only signals that an overlap exists; it is not a count
            // of pairs.
            if (datetimeList.Count > 1)
            {
                // Each range is compared against each later range; ranges are inclusive
                // at both ends.
                for (int j = 0; j < datetimeList.Count - 1; j++)
                for (int i = j + 1; i < datetimeList.Count; i++)
                {
                    DateTime effecdate = datetimeList[j][0];
                    DateTime enddate = datetimeList[j][1];
                    DateTime effecDate = datetimeList[i][0];
                    DateTime endDate = datetimeList[i][1];
                    if (effecdate >= effecDate && effecdate <= endDate)
                    {
                        if (dic.ContainsKey(error))
                        {
                            dic[error] = (int)dic[error] + 1;
                        }
                        else
                        {
                            dic[error] = 1;
                        }
                    }
                    if (enddate >= effecDate && enddate <= endDate)
                    {
                        if (dic.ContainsKey(error))
                        {
                            dic[error] = (int)dic[error] + 1;
                        }
                        else
                        {
                            dic[error] = 1;
                        }
                    }
                    if (effecDate >= effecdate && effecDate <= enddate)
                    {
                        if (dic.ContainsKey(error))
                        {
                            dic[error] = (int)dic[error] + 1;
                        }
                        else
                        {
                            dic[error] = 1;
                        }
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 获取该类型是否有会员
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public bool CheckMemberTypeHasMember(string code)
        {
            // Passes the code to the current service and returns its answer.
            return CurrentService.CheckMemberTypeHasMember(code);
        }

        #endregion

        #region 导入相关
        /// <summary>
        /// 获取导入的数据，用来生成DTO传到前台
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
        public IList GetImportDTOs(string name)
        {
            // The rows are read before the cache entry for this name is cleared, so the clearing
            // cannot drop them before they are returned. The attribute asks for read-write session
            // state for the call.
            ArrayList dtos = MemberTypeDetailsImportBase.GetImportedDTOsFromCache(name);
            MemberTypeDetailsImportBase.ClearCachedDTOs(name);
            return dtos;
        }

        /// <summary>
        /// 预处理导入
        /// </summary>
        /// <param name="name"></param>
        /// <param name="parm"></param>
        [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
        public void PreImport(string name, Dictionary<string, string> parm)
        {
             // Stores the client's import parameters in the cache under the same name that
             // GetImportDTOs later uses to read and clear the imported rows.
             MemberTypeDetailsImportBase.CacheImportParams(name, parm);
        }
        #endregion
    }
}
