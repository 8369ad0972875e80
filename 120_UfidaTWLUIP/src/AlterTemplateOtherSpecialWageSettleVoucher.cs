/*
 * Builds the runtime import/export template for the other special wage settlement voucher and
 * supplies its export rows. It follows the same steps as the piece-wage template above but uses
 * its own required-field set. AlterTemplate reads the layout from IVoucherService and removes
 * tables so that the original third table becomes Tables[0]. It keeps the header controls listed
 * by MetaHeadComment and the detail columns listed by MetaDataDetailComment, numbering each kept
 * item from 1. Each dictionary value says whether a field is required and becomes AllowNone or
 * AllowNull. ConcreteExportData returns rows from IOtherSpecialWageSettleVoucher.FindList for the
 * caller's condition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.SystemObject.MelverelGrid;
using Ufida.T.WL.DTO;
using Ufida.T.WL.Interface;
using TableColumnInfo = Ufida.T.EAP.SystemObject.MelverelGrid.TableColumnInfo;
using TableInfo = Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo;

namespace Ufida.T.WL.UIP
{

    class AlterTemplateOtherSpecialWageSettleVoucher : BaseIOData, IAlterTemplateInRunTime
    {

        #region 全局变量
        private UserInfo userInfo;
        private OperateLogs glogs;
        private BusinessContext businessContext = new BusinessContext();
        public BusinessContext BusinessContext
        {
            get { return businessContext; }
        }
        public UserInfo UserInfo
        {
            get
            {
                // The user is taken from BusinessContext on the first read and cached in the
                // userInfo field afterwards.
                if (userInfo == null)
                {
                    userInfo = this.BusinessContext.UserInfo;
                }
                return userInfo;
            }
        }
        #endregion

        public override void ConcreteImportData(string voucherName, Ufida.T.EAP.Domains.DTO dto)
        {
        }

        #region 导出数据
        public override IList ConcreteExportData(string voucherName, String condition)
        {
            // The cast uses "as"; if the factory does not return this interface, the service is
            // null and FindList throws.
            IOtherSpecialWageSettleVoucher service = ServiceFactory.getService() as IOtherSpecialWageSettleVoucher;

            // FindList gets an empty first argument and the caller's condition, and its result is
            // typed as the piece-wage DTO list before being cast to IList.
            IList<LogisticsPieceWageSettleVoucherDTO> list = service.FindList(string.Empty, condition);
            return (IList)list;

        }
        #endregion

        #region 导出模板
        /// <summary>
        /// Header fields kept in the template, where true means required; the order in which they
        /// are found sets CtlIndex.
        /// </summary>
        private void MetaHeadComment(Dictionary<string, bool> dicHead)
        {
            dicHead.Add("VoucherDate", true);
            dicHead.Add("Code", true);
            dicHead.Add("PieceType", true);
            dicHead.Add("WagesPeriodNew", true);
        }
        private void MetaDetailComment(Dictionary<string, bool> dicBody)
        {
            dicBody.Add("PieceWageDate", true);
            dicBody.Add("PersonCode", true);
            dicBody.Add("Person", true);
        }
        /// <summary>
        /// Detail columns in template order, where true means required. Each key may be added only
        /// once, since Dictionary.Add throws on a duplicate.
        /// </summary>
        private void MetaDataDetailComment(Dictionary<string, bool> dicDataBody)
        {
            dicDataBody.Add("PieceWageDate", true);
            dicDataBody.Add("PersonCode", true);
            dicDataBody.Add("Person", true);

            // BusinessType is required here, unlike in the piece-wage template.
            dicDataBody.Add("BusinessType", true);

            dicDataBody.Add("CustomerCode", false);
            dicDataBody.Add("Customer", false);

            // Inventory fields are optional here, while the piece-wage template requires them.
            dicDataBody.Add("InventoryCode", false);
            dicDataBody.Add("Inventory", false);

            dicDataBody.Add("freeitem0", false);
            dicDataBody.Add("freeitem1", false);
            dicDataBody.Add("freeitem2", false);
            dicDataBody.Add("freeitem3", false);
            dicDataBody.Add("freeitem4", false);
            dicDataBody.Add("freeitem5", false);
            dicDataBody.Add("freeitem6", false);
            dicDataBody.Add("freeitem7", false);
            dicDataBody.Add("freeitem8", false);
            dicDataBody.Add("freeitem9", false);

            // Ten passes, each adding four optional user-defined columns, 40 in all
            // (priuserdefnvc1 through pubuserdefdecm10).
            for (Int32 i = 1; i <= 10; i++)
            {
                dicDataBody.Add($"priuserdefnvc{i.ToString()}", false);
                dicDataBody.Add($"priuserdefdecm{i.ToString()}", false);
                dicDataBody.Add($"pubuserdefnvc{i.ToString()}", false);
                dicDataBody.Add($"pubuserdefdecm{i.ToString()}", false);
            }
                // Quantity and price are optional and Amount is required, the reverse of the
                // piece-wage template, which requires PieceQuantity.
                dicDataBody.Add("PieceQuantity", false);
            dicDataBody.Add("LabourPrice", false);
            dicDataBody.Add("Amount", true);
            dicDataBody.Add("Memo", false);
        }

        public VoucherInfo AlterTemplate(string voucherName)
        {
            IVoucherService service = ServiceFactory.getService() as IVoucherService;
            VoucherInfo oinfo = service.getVoucherInfo(voucherName);
            // The tables shift as each is removed: T0 to T4 becomes T2, T3, T4 after two removals
            // at [0], then T2, T4 after removing [1]. The layout must hold at least four tables.
            oinfo.Tables.Remove(oinfo.Tables[0]);
            oinfo.Tables.Remove(oinfo.Tables[0]);
            oinfo.Tables.Remove(oinfo.Tables[1]);
            Int32 index = 0;
            List<LabelControlInfo> oLabelControlInfos = new List<LabelControlInfo>(oinfo.LabelControls);
            List<LabelControlInfo> oLabelControlInfosnew = new List<LabelControlInfo>();
            Dictionary<string, bool> dicHead = new Dictionary<string, bool>();
            MetaHeadComment(dicHead);
            foreach (KeyValuePair<string, bool> itemHead in dicHead)
            {
                // Only exact name matches are kept; every other header control is discarded when
                // LabelControls is reassigned.
                LabelControlInfo lci = oLabelControlInfos.Find(delegate (LabelControlInfo t) { return t.Name.Equals(itemHead.Key); });
                if (lci != null)
                {
                    // Counting only matches keeps CtlIndex contiguous even when a listed field is
                    // missing from the layout.
                    index += 1;
                    lci.IsExportTemplate = true;
                    if (lci.Name == "WagesPeriodNew")
                    {
                        // Wage period choices are narrowed to the codes returned by
                        // WLHelper.GetWagesPeriods.
                        lci.ExportCondition = " Code in (" + WLHelper.GetWagesPeriods() + ")  ";
                    }
                    // A value of true (required) turns into AllowNone false.
                    lci.AllowNone = !dicHead[lci.Name];
                    lci.CtlIndex = index;
                    oLabelControlInfosnew.Add(lci);
                }
            }
            oinfo.LabelControls = oLabelControlInfosnew;
            List<TableColumnInfo> lsttactcolumnInfo = new List<TableColumnInfo>(oinfo.Tables[0].Columns);
            List<TableColumnInfo> lsttactcolumnInfoNew = new List<TableColumnInfo>();
            Dictionary<string, bool> dicDataDetailHead = new Dictionary<string, bool>();
            MetaDataDetailComment(dicDataDetailHead);
            // Detail column numbering starts again at 1, independent of the header count.
            index = 0;
            foreach (KeyValuePair<string, bool> itemDataDetailHead in dicDataDetailHead)
            {
                TableColumnInfo tc = lsttactcolumnInfo.Find(delegate (TableColumnInfo t) { return t.Name.Equals(itemDataDetailHead.Key); });
                if (tc != null)
                {
                    index += 1;
                    if (tc.Name == "Customer")
                    {
                        // Only the Customer column has its export title changed, to the Chinese
                        // label for customer name.
                        tc.ExportTitle = "客户名称";
                    }
                    tc.IsExportTemplate = true;
                    // Free-item and user-defined columns keep their stored visibility; all other
                    // kept columns are made visible and shown.
                    tc.Visible = itemDataDetailHead.Key.StartsWith("freeitem") || itemDataDetailHead.Key.StartsWith("pubuserdef") || itemDataDetailHead.Key.StartsWith("priuserdef") ? tc.Visible : true;
                    tc.ShowSysField = itemDataDetailHead.Key.StartsWith("freeitem") || itemDataDetailHead.Key.StartsWith("pubuserdef") || itemDataDetailHead.Key.StartsWith("priuserdef") ? tc.ShowSysField : true;
                    // For example, Amount (true) gets AllowNull false, while LabourPrice (false)
                    // gets AllowNull true.
                    tc.AllowNull = !dicDataDetailHead[tc.Name];
                    tc.ColIndex = index;
                    lsttactcolumnInfoNew.Add(tc);
                }
            }
            oinfo.Tables[0].Columns = lsttactcolumnInfoNew;
            oinfo.Tables[0].ParentFieldName = "ImportDataDetails";
            return oinfo;
        }

        public TableInfo AlterTemplateMetaData(string name)
        {

            return null;
        }
        #endregion

    }
}
