using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// A web instance (address and port) serving a data source, and the cloud organisation it
    /// serves.
    /// </summary>
    [Serializable]
    public class WebInstanceDTO
    {
        public string DataSource { get; set; }

        public string ServiceIp { get; set; }

        public int ServicePort { get; set; }

        public string OrgId { get; set; }
    }
}
