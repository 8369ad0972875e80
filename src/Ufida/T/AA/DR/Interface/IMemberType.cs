using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 会员类型服务
    /// </summary>
    public interface IMemberType : IEntityService<MemberTypeDTO>, IPrintCount<MemberTypeDTO>, IEntityFindService<MemberTypeDTO>
    {
        /// <summary>
        /// Refuses (BusinessException) an item class of the type's rules whose parent class also
        /// has a rule.
        /// </summary>
        void CheckInventoryClassHasParent(MemberTypeDTO dto);

        /// <summary>
        /// Whether members of the type of the code exist.
        /// </summary>
        bool CheckMemberTypeHasMember(string code);

        /// <summary>
        /// The first value of the query.
        /// </summary>
        object FindValue(string sql);
    }
}
