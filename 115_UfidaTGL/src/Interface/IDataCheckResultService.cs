/*
 * Declares storage for data-check results: generic entity services for DataCheckResultDTO, two
 * list queries and a batch save.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.GL.DTO.AI;
using Ufida.T.BAP.Base;


namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// Summary description for IDataCheckResultService
    /// </summary>
    public interface IDataCheckResultService :
        IPrintCount<DataCheckResultDTO>,
        IEntityFindService<DataCheckResultDTO>,
        IEntityService<DataCheckResultDTO>
    {
        IList FindList(string whereOql);
        /// <summary>
        /// Takes no filter, unlike FindList above.
        /// </summary>
        IList FindListNoLock();

        /// <summary>
        /// 保存
        /// </summary>
        void SaveDataCheckResult(IList<DataCheckResultDTO> dataCheckResult);

    }
}
