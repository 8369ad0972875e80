using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// A record of the organisations (their IDs, comma-joined) uploaded to the cloud under one
    /// partner code (a row of CloudUploadRecord).
    /// </summary>
    [Serializable]
    public class CloudUploadRecordDTO
    {
        public string ID { get; set; }

        public DateTime CreateDate { get; set; }

        public string OrgIDs { get; set; }

        public string PartnerCode { get; set; }
    }
}
