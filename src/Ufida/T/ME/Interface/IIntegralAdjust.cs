using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.ME.DTO;

namespace Ufida.T.ME.Interface
{
    /// <summary>
    /// 会员积分调整
    /// </summary>
    public interface IIntegralAdjust
    {
        /// <summary>
        /// 调整查询结果中全部会员的积分
        /// </summary>
        void IntegralAdjustAllQuery(IntegralAdjustDTO dto, SearchStyle searchStyle);

        /// <summary>
        /// 调整选中会员的积分
        /// </summary>
        void IntegralAdjust(string[] ids, IntegralAdjustDTO dto);
    }
}
