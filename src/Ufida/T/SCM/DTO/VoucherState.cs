using Ufida.T.EAP.Domains;

namespace Ufida.T.SCM.DTO
{
    /// <summary>
    /// 单据状态的枚举项: 单据的 VoucherState 存的是其 id。
    /// </summary>
    public static class VoucherState
    {
        /// <summary>
        /// 已审 (生效)
        /// </summary>
        public static readonly EnumItem Effective = new EnumItem { Id = "189", Name = "已审" };
    }
}
