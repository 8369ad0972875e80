using Ufida.T.EAP.QueryExt.DTO;

namespace Ufida.T.ME.Interface
{
    /// <summary>
    /// 会员积分服务
    /// </summary>
    public interface IMemberIntegral
    {
        /// <summary>
        /// 查询结果中全部会员的状态能否处理积分
        /// </summary>
        bool MemberStateAllDataCheck(SearchStyle searchStyle);

        /// <summary>
        /// 选中会员的状态能否处理积分
        /// </summary>
        bool MemberStateSelectDataCheck(string[] ids, SearchStyle searchStyle);

        /// <summary>
        /// 选中的信息中的会员是否是联合型会员
        /// </summary>
        bool IsUMember(string[] ids);

        /// <summary>
        /// 积分的精度
        /// </summary>
        int GetIntegralPrecision();
    }
}
