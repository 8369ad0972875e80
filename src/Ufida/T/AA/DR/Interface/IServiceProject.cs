using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 服务项目服务
    /// </summary>
    public interface IServiceProject : IEntityService<ServiceProjectDTO>, IPrintCount<ServiceProjectDTO>, IEntityFindService<ServiceProjectDTO>
    {
    }
}
