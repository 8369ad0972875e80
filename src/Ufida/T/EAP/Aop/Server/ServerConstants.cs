using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.Aop.Server
{
    /// <summary>
    /// What the running server is: its deployment as the runtime service reports it.
    /// </summary>
    public static class ServerConstants
    {
        public static TPDeployment.DeploymentType GetDeploymentType()
        {
            return ServiceFactory.getService<ISystemRunTime>().GetDeploymentType();
        }
    }
}
