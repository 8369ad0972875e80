/*
 * Adds workflow print fields to a document's print layout when the event carries a VoucherInfo
 * whose type has workflow enabled, leaving the fields alone if they already exist.
 */
using Ufida.T.EAP.AppBase;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.WF.Print;

namespace Ufida.T.EAP.WF.Print.UIP
{
    /// <summary>
    ///    加载打印字段
    /// </summary>
    public class LoadWFPrintInfoAppHandler : IAppHandler
    {
        public void AppEventHandler(object sender, AppEventArgs e)
        {
            VoucherInfo vouInfo = e.Data as VoucherInfo;
            if (null == vouInfo || string.IsNullOrEmpty(vouInfo.Name))
            {
                return;
            }

            if (!WFPrintUtility.IsEnableWFByVoucherName(vouInfo.Name))
            { return; }

            // The manager edits vouInfo's own lists in place, so the caller's layout object
            // receives the new items.
            WFPrintInfoManage wfPrint = new WFPrintInfoManage(vouInfo);

            //增加审批人打印内容
            wfPrint.AddWFAuditorPrintItem();

            //增加审批情况打印内容
            wfPrint.AddWFAuditProgressPrintItem();

        }
    }
}
