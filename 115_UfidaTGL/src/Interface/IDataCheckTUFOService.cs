/*
 * Declares generic entity, find and print-count services for DataCheckTUFODTO, plus an
 * OQL-filtered list and a save that takes a non-generic IList.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.GL.DTO.AI;

using Ufida.T.BAP.Base;


namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// Summary description for IDataCheckTUFOService
    /// </summary>
    public interface IDataCheckTUFOService :
        IPrintCount<DataCheckTUFODTO>,
        IEntityFindService<DataCheckTUFODTO>,
        IEntityService<DataCheckTUFODTO>
    {
        IList FindList(string whereOql);

        /// <summary>
        /// 保存
        /// </summary>
        void SaveDataCheckTUFO(IList dataCheckTUFO);

    }
}
