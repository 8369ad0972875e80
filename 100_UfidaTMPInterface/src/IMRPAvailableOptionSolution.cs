using Ufida.T.BAP.Base;
using Ufida.T.MP.DTO;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// 可供量管理方案接口
    /// </summary>
    public interface IMRPAvailableOptionSolution : IEntityService<AvailableOptionSolutionDTO>, IPrintCount<AvailableOptionSolutionDTO>, IEntityFindService<AvailableOptionSolutionDTO>
    {
        /// <summary>
        /// 初始化可供量管理方案
        /// </summary>
        void CreateDefaultSolution();

        /// <summary>
        /// 创建默认方案
        /// </summary>
        /// <param name="dataSource"></param>
        void CreateDefaultSolution(string dataSource);
    }
}
