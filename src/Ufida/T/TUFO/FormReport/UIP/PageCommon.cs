using System;
using Ufida.T.EAP.Aop;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.SM.PeriodSetting.Interface;

namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 报表页面公共方法
    /// </summary>
    public class PageCommon
    {
        /// <summary>
        /// 报表控件的名称 (FormReport resource FPCommon01); empty when the pages have no report control.
        /// </summary>
        public static string GetCellName()
        {
            return ResourceHelper.GetResourceValue("FormReport", "FPCommon01") ?? string.Empty;
        }

        /// <summary>
        /// Whether the text is a GUID.
        /// </summary>
        public static bool IsGuidValidate(string id)
        {
            Guid guid;
            return Guid.TryParse(id, out guid);
        }

        /// <summary>
        /// 建账期间: the account's first period; an empty period when it has none.
        /// </summary>
        public static PeriodDTO GetAccountYear()
        {
            IPeriodService periodService = ServiceFactory.getService() as IPeriodService;
            return periodService.GetFirstPeriodInfo() ?? new PeriodDTO();
        }
    }
}
