/*
 * Customizes the store import template and imports store rows one at a time. AlterTemplate loads
 * the voucher info and changes it at runtime. It fills the StoreType label's options from its
 * enum, hides BusinessType, and shows or hides tables and columns depending on account options
 * such as multi-kitchen management and the MeiTuan setting. ConcreteImportData refuses to import
 * when CashierCheckAccountWay returns false. Otherwise it resets and validates the store, sets
 * defaults on the store and its POS rows, and creates it through the IStore service, which
 * ConcreteExportData also uses to fill the template with existing stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Interface;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Domains;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DR.Interface;
using Ufida.T.EAP.Mutex.Interface;

namespace Ufida.T.AA.DR.UIP.ImportExport
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    public class StoreImportCustomize : BaseIOData, IAlterTemplateInRunTime
    {
        /// <summary>
        /// Resolved when the object is constructed and used by AlterTemplate to read enum items.
        /// </summary>
        IEnumService iEnumService = ServiceFactory.getService<IEnumService>();

        public VoucherInfo AlterTemplate(string voucherName)
        {
            var voucherInfo = (ServiceFactory.getService<IVoucherService>()).getVoucherInfo(voucherName);;
            #region 设置门店类型
            // Starts as an empty control and is replaced by the first label control whose
            // ControlID is "StoreType".
            LabelControlInfo enumControl = new LabelControlInfo();
            foreach (var item in voucherInfo.LabelControls)
            {
                if (item.ControlID == "StoreType")
                {
                    enumControl = item;
                    break;
                }
            }
            var businesstype = voucherInfo.LabelControls.FirstOrDefault(ctl => ctl.ControlID == "BusinessType");
            if (businesstype != null)
            {              
                businesstype.Visible = false;
            }
            if (enumControl != null)
            {
                List<EnumItem> itemlist = new List<EnumItem>();
                // All items of the control's enum are copied into a list and attached as a dynamic
                // field named "Dynamic_" plus the enum name.
                foreach (var item in iEnumService.getEnumByName(enumControl.EnumName).Items)
                {
                    itemlist.Add(item);
                }
                enumControl.SetDynamicFieldValue("Dynamic_" + enumControl.EnumName, itemlist);
            }
            #endregion
            foreach (var table in voucherInfo.Tables)
            {
                if (table.Name == "SettleStyleDetails")
                {
                    // In SettleStyleDetails every read-only column is hidden.
                    foreach (TableColumnInfo item in table.Columns)
                    {
                        if (item.ReadOnly)
                        {
                            item.Visible = false;
                        }
                    }
                }
                else if (table.Name == "POSDetails")
                {
                    foreach (TableColumnInfo item in table.Columns)
                    {
                        if (item.FieldName == "IsUsedText")
                        {
                            item.Visible = false;
                            // Only the first column whose FieldName is "IsUsedText" is hidden.
                            break;
                        }
                    }
                }
                else if (table.Name == "StallDetails")
                {
                    // The stall table is shown only when the SA account option
                    // IsEnabledMultiKichenManage is true.
                    table.Visible = SCM.Base.SCMOption.GetBoolAccValue("SA", "IsEnabledMultiKichenManage");
                    table.Title = "档口餐厨仓库对照";
                }
                // Under MeiTuan the SettleStyleDetails table is made visible; its read-only
                // columns stay hidden.
                if (SCM.Base.SCMOption.MeiTuan)
                {
                    if (table.Name == "SettleStyleDetails")
                    {
                        table.Visible = true;
                    }
                }
                // RoundStoreDetails is hidden in every case.
                if (table.Name == "RoundStoreDetails")
                {
                    table.Visible = false;
                }
            }
            return voucherInfo;
        }

        public T.EAP.SystemObject.MelverelGrid.TableInfo AlterTemplateMetaData(string name)
        {
            return null;
        }

        public override void ConcreteImportData(string voucherName, DTO dto)
        {
            var service = ServiceFactory.getService<IEnumService>();
            // The checkout-mode check runs before any change is made to the store.
            if (!CashierCheckAccountWay())
            {
                throw new BusinessException("AADR_Store_Error_00031");
            }
            var storeDTO = dto as StoreDTO;
            // The ID is set to 0 before DoMarketingOrgans, validation and Create, so no ID from
            // the import file reaches them.
            storeDTO.ID = 0;
            // Passed by ref, so the service can replace storeDTO; the lines after it work on
            // whatever reference it leaves.
            iStoreService.DoMarketingOrgans(ref storeDTO);
            iStoreService.ValidateImportStore(storeDTO);
            storeDTO.CashShieldNum = 0;
            foreach (POSDTO item in storeDTO.POSDetails)
            {
                // Every POS row gets the item with code "02" from the "EncryptionState" enum.
                item.EncryptionState = service.GetEnumItembyCode("EncryptionState", "02");
            }
            // The business type enum item is chosen by the MeiTuan option.
            storeDTO.BusinessType = SCM.Base.SCMOption.MeiTuan ? service.getEnumItem("57548") : service.getEnumItem("57547");
            iStoreService.Create(storeDTO);
        }
        /// <summary>
        /// Under MeiTuan the result is always true. Otherwise it is false only when the RE option
        /// CashierCheckAccount equals "1746", compared ignoring case; any other value gives true.
        /// </summary>
        public bool CashierCheckAccountWay()
        {
            //当为美团场景时，收银台的结账方式为收银完结。
            if (SCM.Base.SCMOption.MeiTuan)
            {
                return true;
            }
            else
            {
                var service = ServiceFactory.getService<IAccountOptionService>();
                var result = service.GetAccountInfo("RE", "CashierCheckAccount");
                if (String.Compare(result.Value, "1746", true) != 0)
                {
                    return true;
                } 
                else 
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Resolved when the object is constructed and shared by import and export.
        /// </summary>
        private IStore iStoreService = ServiceFactory.getService<IStore>();

		/// <summary>
		/// 向导入模板回填数据
		/// </summary>
		/// <param name="voucherName">单据名称</param>
		/// <param name="condition">条件</param>
		public override System.Collections.IList ConcreteExportData(string voucherName, string condition)
		{
			// Returns the stores matching the template's condition, with an empty string as the
			// first argument.
			return iStoreService.FindList(string.Empty, condition);
		}

    }
}
