using System;
using Ufida.T.EAP.Aop;
using Ufida.T.SM.AccountOption.Interface;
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

        /// <summary>
        /// 颜色值: the colour of the red, green and blue parts (0-255) as the report control takes
        /// it, red + green * 256 + blue * 65536.
        /// </summary>
        public static string GetRgb(string red, string green, string blue)
        {
            return (int.Parse(red) + int.Parse(green) * 256 + int.Parse(blue) * 65536).ToString();
        }

        /// <summary>
        /// 账套类型: the edition of the account (the StdAccount option).
        /// </summary>
        public static AccountType GetAccountType()
        {
            IAccountOptionService optionService = ServiceFactory.getService() as IAccountOptionService;
            object standard = optionService.GetAccValue(typeof(bool), "StdAccount");
            return standard is bool && (bool)standard ? AccountType.Standard : AccountType.Industry;
        }

        /// <summary>
        /// 默认年: the year of the login date.
        /// </summary>
        public int GetDefaulYear()
        {
            return Ufida.T.EAP.DataStruct.Context.TPContext.Current.User.LoginDate.Year;
        }

        /// <summary>
        /// 默认月: the accounting period of the login date.
        /// </summary>
        public int GetDefaultMonth()
        {
            IPeriodService periodService = ServiceFactory.getService() as IPeriodService;
            return periodService.GetPeriod(Ufida.T.EAP.DataStruct.Context.TPContext.Current.User.LoginDate);
        }

        /// <summary>
        /// 默认单位: the account's company.
        /// </summary>
        public string GetDefaultDeptName()
        {
            return FormReportCommon.GetCompanyName();
        }
    }
}
