/*
 * Extends the shared entity, print-count and find services for UnionPayBankDTO with an instance
 * factory and an untyped list query.
 */
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IUnionPayBankService 接口定义
	/// </summary>
    public interface IUnionPayBankService : IEntityService<UnionPayBankDTO>, IPrintCount<UnionPayBankDTO>, IEntityFindService<UnionPayBankDTO>
    {
        UnionPayBankDTO GetInstance();

        /// <summary>
        /// The elements of the IList are untyped, so callers cast them.
        /// </summary>
        IList FindList(string whereOql);
    }
}
