using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The details of a cloud organisation as the cloud platform gives them.
    /// </summary>
    [Serializable]
    public class CloudOrgDet
    {
        public string orgUniqueCode { get; set; }
    }
}
