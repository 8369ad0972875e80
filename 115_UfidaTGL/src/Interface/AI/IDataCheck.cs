/*
 * Declares a checker that runs the opening checks for a condition DTO and returns result DTOs,
 * plus session key and session object accessors.
 */
using System.Collections.Generic;
using Ufida.T.GL.DTO.AI;

namespace Ufida.T.GL.Interface.AI
{
	public interface IDataCheck
	{
		/// <summary>
		/// 执行期初体检检查方法
		/// </summary>
		/// <param name="dataCheckConditionDTO"></param>
		/// <returns></returns>
		IList<DataCheckResultDTO> Check(DataCheckConditionDTO dataCheckConditionDTO);

        string GetSessionKey();

        object GetSessionObject();
    }
}
