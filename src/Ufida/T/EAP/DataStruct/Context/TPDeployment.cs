namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// How the product is deployed.
    /// </summary>
    public static class TPDeployment
    {
        /// <summary>
        /// The kind of deployment (ISystemRunTime.GetDeploymentType).
        /// </summary>
        public enum DeploymentType
        {
            Direct,
            Cloud,
            LANMERIACLOUD,
            SaaS,
            PublicCloud,
            TEAP_SAAS,
            SingleServer,
            ManyCards,
        }

        /// <summary>
        /// The product line the server runs (ServerConstants.GetProductlineType).
        /// </summary>
        public enum ProductLine
        {
            DedicatedCloud,
            DedicatedCloudHost,
        }
    }
}
