/*
 * Static helpers for the warehousing-logistics pages. They fetch a new automatic voucher code,
 * read account options, build the list of selectable wage periods for a date control, turn
 * exceptions into display text, and check a voucher date against the feature's start date. Each
 * helper resolves its service from ServiceFactory when it is called, so the class keeps no state
 * between calls. IsVoucherDateLessThanStartDate builds on GetSystemBeginDateTime. That method
 * yields DateTime.MinValue when the feature is not enabled, so in that case the date check passes
 * every date.
 */
using AjaxPro;
using System;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.Common;
using Ufida.T.BAP.Web.Login;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Attributes;
using Ufida.T.EAP.Aop.DynamicProxy;
using Ufida.T.EAP.DataAccess;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Voucher.Interface;
using Ufida.T.GR.DTO;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.Base.Util;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.TenantUpgrade.Interface;
using Ufida.T.SM.VoucherSetting.Interface;
using Ufida.T.Util;
using Ufida.T.Util.Log;
using VFS = Ufida.T.EAP.Domains;

namespace Ufida.T.WL.UIP
{
    [AjaxNamespace("WLHelper")]
    public class WLHelper
    {
        #region 单据编码相关
        /// <summary>
        /// Returns the next automatic code for the voucher type. A BusinessException with code
        /// UA_OutOfMaxLength returns that code string itself, as a marker for the client script.
        /// Any other BusinessException is swallowed and the caller gets an empty string. Exceptions
        /// of other types propagate.
        /// </summary>
        internal static string GetVoucherCode(string voucherTypeCode, VFS.DTO dto)
        {
            var service = ServiceFactory.getService() as IVoucherTypeService;
            string code = string.Empty;
            try
            {
                code = service.GetNewAutoCode(voucherTypeCode, dto);
            }
            catch (BusinessException BE)
            {
                if (BE.ErrorCode == "UA_OutOfMaxLength")
                {
                    //给js返回标志编码超长
                    code = "UA_OutOfMaxLength";
                }
            }
            return code;
        }
        #endregion

        public static string GetAccInfo(string subSysID, string name)
        {
            var service = EAP.Aop.ServiceFactory.getService() as SM.AccountOption.Interface.IAccountOptionService;
            // Only the Value of the account option reaches the caller; the rest of the returned
            // info object is dropped.
            return service.GetAccountInfo(subSysID, name).Value;
        }

        /// <summary>
        /// 取得仓储物流月结日期,联动日期控件
        /// </summary>
        /// <returns></returns>
        public static string GetWagesPeriods()
        {
            // 取得仓储物流的启用期间
            SM.FunctionEnableSetting.Interface.IFunctionEnable service = ServiceFactory.getService() as SM.FunctionEnableSetting.Interface.IFunctionEnable;
            AccInformationDTO accInformationDTO = service.GetAccountInfo("SM", "WarehousingLogisticsWage");//仓储物流启用期间
            // When the feature has no enable period, the date control gets an empty list.
            if (null != accInformationDTO.EnablePeriod)
            {
                string wagesPeriod = string.Empty;
                BusinessContext businessContext = new BusinessContext();
                DateTime loginDate = businessContext.UserInfo.LoginDate;

                DateTime startDate = loginDate.AddYears(-2);//只能回退两年
                // The first selectable period is whichever is later: two years before the login
                // date, or the start of the enable period.
                DateTime ctlStartdate = (DateTime.Compare(startDate, accInformationDTO.EnablePeriod.BeginDate) > 0) ? startDate : accInformationDTO.EnablePeriod.BeginDate;

                // Periods are encoded as year*100+month, so year Y month 3 becomes Y03 and integer
                // order matches calendar order.
                int start = ctlStartdate.Year * 100 + ctlStartdate.Month;
                // The range ends at the month before the login month, two years ahead. A January
                // login gives month 00 here, which the loop filter drops, so the range then ends
                // in December of the following year.
                int end = (loginDate.Year + 2) * 100 + loginDate.Month - 1;//只能增加两年

                for (int i = start; i <= end; i++)
                {
                    // The counter steps through every integer, so values ending in 00 or 13–99 are
                    // skipped. For example, after Y12 the next period emitted is (Y+1)01.
                    if (i % 100 < 1 || i % 100 > 12)
                    {
                        continue;
                    }
                    // The result is a list of quoted values joined by commas, such as 'Y11','Y12';
                    // the trailing comma is trimmed afterwards.
                    wagesPeriod += "'" + i.ToString() + "',";
                }
                if (wagesPeriod.Length > 0)
                {
                    wagesPeriod = wagesPeriod.Substring(0, wagesPeriod.Length - 1); //去掉结尾','
                }
                return wagesPeriod;
            }
            return string.Empty;
        }

        /// <summary>
        /// Turns an exception into user-facing text. Business exceptions with an error code use the
        /// resource text, falling back to OperatingValue. Business exceptions without a code use
        /// OperatingValue, else Message. Platform exceptions use the resource text for their code
        /// with variables filled in. Any other exception yields its Message.
        /// </summary>
        public static string GetMessageByException(Exception ex)
        {
            string msg = string.Empty;

            if (ex is BusinessException)
            {
                BusinessException businessException = ex as BusinessException;
                if (businessException != null)
                {
                    if (!string.IsNullOrEmpty(businessException.ErrorCode))
                    {
                        msg = new GlobalResourceInfo().GetResourceMessage(businessException);
                        if (string.IsNullOrEmpty(msg) && !string.IsNullOrEmpty(businessException.OperatingValue))
                        {
                            msg = businessException.OperatingValue;
                        }
                    }
                    else
                    {
                        msg = businessException.OperatingValue ?? businessException.Message;
                    }
                }
            }
            else if (ex is PlatformException)
            {
                PlatformException platformException = ex as PlatformException;
                if (platformException != null)
                {
                    msg = new GlobalResourceInfo().GetResourceInfo(platformException.ErrorCode);
                    if (platformException.Variables != null)
                    {
                        for (int i = 0; i < platformException.Variables.Count; i++)
                        {
                            // Placeholders {0}, {1}, … in the resource text are filled from
                            // Variables by index, so Variables[0] replaces {0}.
                            msg = msg.Replace("{" + i.ToString() + "}", platformException.Variables[i]);
                        }
                    }
                }
                if (string.IsNullOrEmpty(msg))
                {
                    // An empty resource text still gives the user a message, and the error code is
                    // appended to it.
                    msg = "出错了，但没有错误信息，需要提交开发查明原因！PlatformExceptionErrorCode:" + platformException.ErrorCode;
                }
            }
            else
            {
                msg = ex.Message;
            }

            return msg;
        }

        public static DateTime GetSystemBeginDateTime()
        {
            var service = ServiceFactory.getService() as SM.FunctionEnableSetting.Interface.IFunctionEnable;
            var accInfo = new SM.AccountInfo.DTO.AccInformationDTO();

            accInfo = service.GetAccountInfo(string.Empty, "WarehousingLogisticsWage");
            // A Value of "1" marks the feature as enabled. Otherwise DateTime.MinValue is
            // returned, so no voucher date can be earlier than it.
            if (accInfo.Value == "1")
            {
                return accInfo.EnablePeriod.BeginDate;
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        public static string IsVoucherDateLessThanStartDate(DateTime VoucherDate)
        {

            var beginDateTime = GetSystemBeginDateTime();


            // A non-empty return is the error text to show; an empty string means the date is
            // acceptable.
            if (VoucherDate < beginDateTime)
            {
                return "单据日期[" + TPDateTime.ToString(VoucherDate, TPDateTime.ToStringStyle.StringStyle_1)
                    + "]早于功能启用日期[" + TPDateTime.ToString(beginDateTime, TPDateTime.ToStringStyle.StringStyle_1) + "]";
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
