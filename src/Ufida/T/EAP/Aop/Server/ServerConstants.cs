using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.Aop.Server
{
    /// <summary>
    /// What the running server is: its deployment as the runtime service reports it, its product
    /// line and edition as the build information gives them.
    /// </summary>
    public static class ServerConstants
    {
        public static TPDeployment.DeploymentType GetDeploymentType()
        {
            return ServiceFactory.getService<ISystemRunTime>().GetDeploymentType();
        }

        /// <summary>
        /// The product line of the installed product's build.
        /// </summary>
        public static TPDeployment.ProductLine GetProductlineType()
        {
            return ServiceFactory.getService<IBuildInfo>().GetProductBuildInfo().ProductLine;
        }

        /// <summary>
        /// The special edition of the installed product's build.
        /// </summary>
        public static SpecialEditionType GetEditionType()
        {
            return ServiceFactory.getService<IBuildInfo>().GetProductBuildInfo().SpecialEdition;
        }
    }
}
