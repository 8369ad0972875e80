using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountOption.Interface;

namespace Ufida.T.SCM.Base
{
    /// <summary>
    /// 供应链页面读取的账套参数和产品线
    /// </summary>
    public static class SCMOption
    {
        /// <summary>
        /// Whether the account option of the subsystem is on ("1"); false when it is not set.
        /// </summary>
        public static bool GetBoolAccValue(string sysId, string name)
        {
            AccInformationDTO option = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo(sysId, name);
            return option != null && option.Value == "1";
        }

        /// <summary>
        /// The value of the account option of the subsystem (e.g. "SYS", "SA-mini-beginDate");
        /// null when it is not set.
        /// </summary>
        public static string GetAccValue(string sysId, string name)
        {
            AccInformationDTO option = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo(sysId, name);
            return option == null ? null : option.Value;
        }

        /// <summary>
        /// 进销存专业版 (the account option StdIERP is on)
        /// </summary>
        public static bool StdIERP()
        {
            AccInformationDTO option = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo("StdIERP");
            return option != null && option.Value == "1";
        }

        /// <summary>
        /// 销售流程合并(订单直接出库, 不单列出库情况)
        /// </summary>
        public static bool HasSAProcessMerge()
        {
            return GetBoolAccValue("SA", "SAProcessMerge");
        }

        /// <summary>
        /// 采购流程合并(订单直接入库, 不单列入库情况)
        /// </summary>
        public static bool HasPUProcessMerge()
        {
            return GetBoolAccValue("PU", "PUProcessMerge");
        }

        /// <summary>
        /// 应收按销货单立账(否则按销售发票)
        /// </summary>
        public static bool IsAccountBySaleDelivery()
        {
            return GetBoolAccValue("SA", "IsAccountBySaleDelivery");
        }

        /// <summary>
        /// 启用了委外模块
        /// </summary>
        public static bool OutSource()
        {
            return GetBoolAccValue("SM", "OM");
        }

        /// <summary>
        /// 启用了生产模块
        /// </summary>
        public static bool Manufacture()
        {
            return GetBoolAccValue("SM", "MP");
        }

        /// <summary>
        /// Whether the product is the Meituan line, as the account option service tells it.
        /// </summary>
        public static bool MeiTuan
        {
            get
            {
                object meiTuan = (ServiceFactory.getService() as IRestAccountOptionService).CurrentVersionIsMeiTuan();
                return meiTuan is bool && (bool)meiTuan;
            }
        }

        /// <summary>
        /// Whether the current user works in the marketing organisation "1" (the channel
        /// function is open to the user).
        /// </summary>
        public static bool IsMarketingOrgan()
        {
            UserDTO user = (ServiceFactory.getService() as IUserService).GetCurrentUser();
            return user != null && user.IdMarketingOrgan != null && user.IdMarketingOrgan.ToString() == "1";
        }
    }
}
