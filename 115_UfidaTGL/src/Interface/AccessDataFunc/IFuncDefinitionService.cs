using System.Collections.Generic;
using Ufida.T.GL.DTO.AccessDataFunc;

namespace Ufida.T.GL.Interface.AccessDataFunc
{
    /// <summary>
    /// 取数函数密文检索
    /// </summary>
    public interface IFuncDefinitionService
    {
        /// <summary>
        /// 函数编码或函数名称查询
        /// </summary>
        /// <param name="nameOrTitle"></param>
        /// <returns></returns>
        List<FuncDefinitionDTO> FindByNameOrTitle(string nameOrTitle);
        /// <summary>
        /// 查询全部列表
        /// </summary>
        /// <returns></returns>
        List<FuncDefinitionDTO> FindList();

        /// <summary>
        /// Despite the name, the parameter is the menu the lookup is called from.
        /// </summary>
        List<FuncDefinitionDTO> FindByCode(string fromMenu);
    }
}
