using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 会员批增服务
    /// </summary>
    public interface IMemberBatchAdd : IEntityService<MemberBatchAddDTO>, IPrintCount<MemberBatchAddDTO>, IEntityFindService<MemberBatchAddDTO>
    {
        /// <summary>
        /// The code the first member of the batch gets under the member code rule.
        /// </summary>
        string GetMemberCode(MemberBatchAddDTO dto);
    }
}
