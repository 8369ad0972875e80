/*
 * Fills print data with workflow approval details when documents are printed. The handler reads
 * the document-type name and the DTO list from the event's dictionary. It stops unless that type
 * has workflow enabled and maps to a voucher code. For each DTO with an integer ID,
 * WFPrintDataManage then writes the approver names and the approval-progress table into that DTO.
 */
using System.Collections.Generic;
using Ufida.T.EAP.AppBase;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.WF.Print;
using Ufida.T.EAP.PrintCommon;
using Ufida.T.EAP.Domains;
using Ufida.T.SM.VoucherSetting.Interface;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.WF.Print.UIP
{
    /// <summary>
    ///    加载打印数据
    /// </summary>
    public class LoadWFPrintDataAppHandler : IAppHandler
    {
        /// <summary>
        /// Warnings about DTOs skipped for a non-integer ID are written to this logger.
        /// </summary>
        private ILog wfLog = LogManager.GetLogger("LoadWFPrintDataAppHandler.log", "LoadWFPrintDataAppHandler");

        public void AppEventHandler(object sender, AppEventArgs e)
        {
            IVoucherTypeService iVousrvice = ServiceFactory.getService() as IVoucherTypeService;
            var voucherCodeList = e.Data as Dictionary<string, object>;
            if (null == voucherCodeList)
            {
                return;
            }
            string printdirName = voucherCodeList["printdirname"].ToString();
            if (string.IsNullOrEmpty(printdirName))
            {
                return;
            }

            if (!WFPrintUtility.IsEnableWFByVoucherName(printdirName))
            { return; }

            // The voucher code, not the name, is passed on as the business code for the audit
            // queries, so a name with no code ends the handler.
            string strVoucherCode = iVousrvice.GetVoucherTypeByVoucherName(printdirName);

            if (string.IsNullOrEmpty(strVoucherCode))
            {
                return;
            }

            IList<Domains.DTO> dtos = voucherCodeList["dtos"] as IList<Domains.DTO>;
            int id = 0;
            foreach (var dt in dtos)
            {

                if (null == dt || null == dt.ID || string.IsNullOrEmpty(dt.ID.ToString()))
                {
                    continue;
                }

                // A DTO whose ID does not parse as an integer has its ID, name, code, class and
                // runtime type logged, and it is printed without workflow data.
                if (!(int.TryParse(dt.ID.ToString(), out id)))  //兼容多组织问题
                {
                    wfLog.Warn("DTO ID:" + dt.ID.ToString());
                    wfLog.Warn("DTO NAME:" + dt.Name);
                    wfLog.Warn("DTO Code:" + dt.Code);
                    wfLog.Warn("DTO Class:" + dt.DtoClassName);
                    wfLog.Warn("DTO Type:" + dt.GetType().ToString());
                    continue;
                }
                WFPrintDataManage wfPrintData = new WFPrintDataManage(dt, strVoucherCode);

                wfPrintData.AddWFAuditorPrintData();
                wfPrintData.AddWFAuditProgressPrintData();
            }


        }
    }
}
