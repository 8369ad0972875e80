using Ufida.T.EAP.SystemObject;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// 单据设计服务: the stored layout of the voucher templates as the designer changes it.
    /// </summary>
    public interface IVoucherDesignService
    {
        /// <summary>
        /// The free item of the name (e.g. "freeitem0").
        /// </summary>
        FreeItemInfo GetFreeItemInfoByName(string name);
    }
}
