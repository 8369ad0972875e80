/*
 * Builds the runtime import/export template for the logistics piece-wage settlement voucher and
 * supplies the rows it exports. AlterTemplate loads the voucher layout from IVoucherService and
 * trims its table list. It then keeps only the header controls named by MetaHeadComment and the
 * detail columns named by MetaDataDetailComment, flagging and numbering them as it goes. In both
 * dictionaries each value says whether the field is required, and AlterTemplate turns that into
 * AllowNone or AllowNull. ConcreteExportData fetches the export rows through the voucher service,
 * filtered by the caller's condition.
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

    class AlterTemplateLogisticsPieceWageSettleVoucher : BaseIOData, IAlterTemplateInRunTime
    {

        #region 全局变量
        /// <summary>
        /// Filled on the first read of UserInfo from BusinessContext and null until then.
        /// </summary>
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
                // The context's user is read once and reused for the life of this instance, so a
                // later change to the context's user is not seen here.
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
            // The cast uses "as", so if the factory returns some other type the service is null
            // and the FindList call throws NullReferenceException.
            ILogisticsPieceWageSettleVoucher service = ServiceFactory.getService() as ILogisticsPieceWageSettleVoucher;

            // The first argument is left empty and only the caller's condition filters the rows;
            // the typed list is then cast to the non-generic IList this override returns.
            IList<LogisticsPieceWageSettleVoucherDTO> list =  service.FindList(string.Empty, condition);
            return (IList)list;

        }
        #endregion

        #region 导出模板
        /// <summary>
        /// Header fields kept in the template, each mapped to true when it must be filled; the
        /// order in which they are found sets CtlIndex 1 to 4.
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
        /// Detail columns kept in the template, where true marks a required column. Keys must stay
        /// unique, because Dictionary.Add throws ArgumentException on a duplicate. A name that the
        /// layout lacks is skipped later and does not use up an index.
        /// </summary>
        private void MetaDataDetailComment(Dictionary<string, bool> dicDataBody)
        {
            dicDataBody.Add("PieceWageDate", true);
            dicDataBody.Add("PersonCode", true);
            dicDataBody.Add("Person", true);

            dicDataBody.Add("CustomerCode", false);
            dicDataBody.Add("Customer", false);

            dicDataBody.Add("ReceiveMode", false);
            dicDataBody.Add("CustomerLabourPriceType", false);

            dicDataBody.Add("InventoryCode", true);
            dicDataBody.Add("Inventory", true);
            dicDataBody.Add("InventorySpecification", false);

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

            // Adds 40 optional user-defined columns, four on each pass for i = 1 to 10, for
            // example priuserdefnvc1, priuserdefdecm1, pubuserdefnvc1 and pubuserdefdecm1.
            for (Int32 i = 1; i <= 10; i++)
            {
                dicDataBody.Add($"priuserdefnvc{i.ToString()}", false);
                dicDataBody.Add($"priuserdefdecm{i.ToString()}", false);
                dicDataBody.Add($"pubuserdefnvc{i.ToString()}", false);
                dicDataBody.Add($"pubuserdefdecm{i.ToString()}", false);
            }
                dicDataBody.Add("Unit", true);
            dicDataBody.Add("PieceQuantity", true);
            dicDataBody.Add("LabourPrice", false);
            dicDataBody.Add("Amount", false);
            dicDataBody.Add("Memo", false);
    }

        /// <summary>
        /// Edits the VoucherInfo returned by getVoucherInfo and returns that object, with the
        /// header controls and one detail table cut down to the listed fields.
        /// </summary>
        public VoucherInfo AlterTemplate(string voucherName)
        {
            IVoucherService service = ServiceFactory.getService() as IVoucherService;
            VoucherInfo oinfo = service.getVoucherInfo(voucherName);
            // Each removal shifts the indexes that follow. With tables T0 to T4, removing [0]
            // twice leaves T2, T3, T4, and removing [1] then drops T3, so T2 becomes Tables[0].
            // Fewer than four tables makes the indexer throw ArgumentOutOfRangeException.
            oinfo.Tables.Remove(oinfo.Tables[0]);
            oinfo.Tables.Remove(oinfo.Tables[0]);
            oinfo.Tables.Remove(oinfo.Tables[1]);
            Int32 index = 0;
            List<LabelControlInfo> oLabelControlInfos = new List<LabelControlInfo>(oinfo.LabelControls);
            List<LabelControlInfo> oLabelControlInfosnew = new List<LabelControlInfo>();
            Dictionary<string, bool> dicHead = new Dictionary<string, bool>();
            MetaHeadComment(dicHead);
            foreach(KeyValuePair<string, bool> itemHead in dicHead)
            {
                // Names are matched exactly and case-sensitively. Header controls not listed in
                // dicHead are dropped when LabelControls is replaced below.
                LabelControlInfo lci = oLabelControlInfos.Find(delegate (LabelControlInfo t) { return t.Name.Equals(itemHead.Key); });
                if (lci != null)
                {
                    // index grows only on a match, so CtlIndex runs 1..n with no gaps when some
                    // listed names are absent.
                    index += 1;
                    lci.IsExportTemplate = true;
                    if(lci.Name == "WagesPeriodNew")
                    {
                        // The wage period choices in the template are limited by a "Code in (...)"
                        // condition built from the list WLHelper.GetWagesPeriods returns.
                        lci.ExportCondition = " Code in (" + WLHelper.GetWagesPeriods() + ")  ";
                    }
                    // A required header field (value true) gets AllowNone false.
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
            // Numbering restarts, so detail columns count from 1 separately from the header
            // controls.
            index = 0;
            foreach (KeyValuePair<string, bool> itemDataDetailHead in dicDataDetailHead)
            {
                TableColumnInfo tc = lsttactcolumnInfo.Find(delegate (TableColumnInfo t) { return t.Name.Equals(itemDataDetailHead.Key); });
                if (tc != null)
                {
                    index += 1;
                    if (tc.Name == "Customer")
                    {
                        // Only the Customer column has its export title replaced, with the Chinese
                        // label for customer name.
                        tc.ExportTitle = "客户名称";
                    }
                    tc.IsExportTemplate = true;
                    // Free-item and user-defined columns keep their configured Visible and
                    // ShowSysField values; every other listed column is forced visible and shown.
                    tc.Visible = itemDataDetailHead.Key.StartsWith("freeitem") || itemDataDetailHead.Key.StartsWith("pubuserdef") || itemDataDetailHead.Key.StartsWith("priuserdef") ? tc.Visible : true;
                    tc.ShowSysField = itemDataDetailHead.Key.StartsWith("freeitem") || itemDataDetailHead.Key.StartsWith("pubuserdef") || itemDataDetailHead.Key.StartsWith("priuserdef") ? tc.ShowSysField : true;
                    // For example, PieceQuantity (true) gets AllowNull false, while Memo (false)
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
