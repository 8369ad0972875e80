using Ufida.T.AA.DTO;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 客户合并接口
    /// </summary>
    public interface IReplacePartnerService
    {

        /// <summary>
        /// 合并客户
        /// </summary>
        /// <param name="beReplacedPartner">被替代的客户</param>
        /// <param name="remainedPartner">保留的客户</param>
        /// <returns></returns>
        void ReplacePartners(PartnerDTO beReplacedPartner, PartnerDTO remainedPartner);
    }
}
