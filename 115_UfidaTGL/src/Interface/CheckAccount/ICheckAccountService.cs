/*
 * Extends the generic entity and print-count services for GLCheckAccountInfoDTO with one
 * parameterless member that returns a list of those DTOs.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.GL.DTO.CheckAccount;

namespace Ufida.T.GL.Interface.CheckAccount
{
    public interface ICheckAccountService : IEntityService<GLCheckAccountInfoDTO>, IPrintCount<GLCheckAccountInfoDTO>
    {
        /// <summary>
        /// 取得自动保存的检查信息
        /// </summary>
        /// <returns></returns>

        IList<GLCheckAccountInfoDTO> LoadCheckAccountInfo();
    }
}
