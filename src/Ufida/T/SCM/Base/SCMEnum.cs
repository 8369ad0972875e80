using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;

namespace Ufida.T.SCM.Base
{
    /// <summary>
    /// 供应链单据用到的枚举项: 单据上的枚举字段存的是枚举项的 id。
    /// </summary>
    public static class SCMEnum
    {
        /// <summary>
        /// The enumeration item with this id, as the enumeration service gives it; null when
        /// the id is empty or unknown.
        /// </summary>
        public static EnumItem GetEnumValue(string id)
        {
            if (SCMSystem.IsNullOrEmpty(id))
            {
                return null;
            }
            return ServiceFactory.getService<IEnumService>().getEnumItem(id);
        }

        /// <summary>
        /// 配送方式
        /// </summary>
        public static class DistributionMode
        {
            /// <summary>
            /// 自配
            /// </summary>
            public static readonly EnumItem SelfDistribution = new EnumItem { Id = "1", Code = "01", Name = "自配", Position = 1 };

            /// <summary>
            /// 第三方物流
            /// </summary>
            public static readonly EnumItem ThirdLogistics = new EnumItem { Id = "2", Code = "02", Name = "第三方物流", Position = 2 };

            /// <summary>
            /// 其他物流
            /// </summary>
            public static readonly EnumItem OtherLogistics = new EnumItem { Id = "3", Code = "03", Name = "其他物流", Position = 3 };
        }

        /// <summary>
        /// 物流状态
        /// </summary>
        public static class LogisticsStatus
        {
            /// <summary>
            /// 已签收 (id 56136, the state the logistics route list leaves out)
            /// </summary>
            public static readonly EnumItem Recieved = new EnumItem { Id = "56136", Name = "已签收" };
        }
    }
}
