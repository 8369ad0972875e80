using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 服务项目套餐服务
    /// </summary>
    public interface IServiceProjectPackage : IEntityService<ServiceProjectPackageDTO>, IPrintCount<ServiceProjectPackageDTO>, IEntityFindService<ServiceProjectPackageDTO>
    {
        /// <summary>
        /// The service projects the package uses, as the service formats them.
        /// </summary>
        string FindCite(int packID);

        /// <summary>
        /// What disabling the package's projects would touch, as a message; empty when nothing.
        /// </summary>
        string ProjectDisable(ServiceProjectPackageDTO dto);
    }
}
