using Ufida.T.EAP.Domains;

namespace Ufida.T.ME.DTO
{
    /// <summary>
    /// 会员升级类型枚举
    /// </summary>
    public class MemberUpgradeTypeEnum
    {
        /// <summary>
        /// 规则升级
        /// </summary>
        public const string StandardUpgrade = "1662";

        /// <summary>
        /// 手工升级
        /// </summary>
        public const string ManualUpgrade = "1663";
    }
}
