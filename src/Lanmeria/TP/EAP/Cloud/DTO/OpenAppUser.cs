using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// A user of the open (cloud) app.
    /// </summary>
    [Serializable]
    public class OpenAppUser
    {
        public string userName { get; set; }
    }
}
