using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.ME.DTO;

namespace Ufida.T.ME.Interface
{
    /// <summary>
    /// 会员积分清零
    /// </summary>
    public interface IIntegralClear
    {
        /// <summary>
        /// 清零查询结果中全部会员的积分
        /// </summary>
        void IntegralClearAllQuery(IntegralClearDTO dto, SearchStyle searchStyle);

        /// <summary>
        /// 清零选中会员的积分
        /// </summary>
        void IntegralClear(string[] ids, IntegralClearDTO dto);
    }
}
