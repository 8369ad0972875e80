using Ufida.T.EAP.App;

namespace Ufida.T.FI
{
    /// <summary>
    /// 财务公共方法
    /// </summary>
    public class FIUtils
    {
        /// <summary>
        /// 是否购买了模型特供版 (MC): whether the product's licence opens it.
        /// </summary>
        public static bool isBuyMC()
        {
            return AppSys.Instance.LicInfo.HasFunction("MC");
        }
    }
}
