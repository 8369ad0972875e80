/*
 * Declares generic entity, find and print-count services for DataCheckTypeDTO, plus an
 * OQL-filtered list and a save that takes a non-generic IList.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.GL.DTO.AI;

using Ufida.T.BAP.Base;


namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// Summary description for IDataCheckTypeService
    /// </summary>
    public interface IDataCheckTypeService :
        IPrintCount<DataCheckTypeDTO>,
        IEntityFindService<DataCheckTypeDTO>,
        IEntityService<DataCheckTypeDTO>
    {
        IList FindList(string whereOql);

        /// <summary>
        /// 保存
        /// </summary>
        void SaveDataCheckType(IList dataCheckType);

    }
}
