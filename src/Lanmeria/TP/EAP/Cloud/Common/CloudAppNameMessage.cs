namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// The message that the cloud organisation of a data source changed its name.
    /// </summary>
    public class CloudAppNameMessage
    {
        public CloudAppNameMessage(string dataSource, string orgName)
        {
            DataSource = dataSource;
            OrgName = orgName;
        }

        public string DataSource { get; private set; }

        public string OrgName { get; private set; }
    }
}
