using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The relation of a cloud user to the collaboration app.
    /// </summary>
    [Serializable]
    public class UserAppRelationDTO
    {
        public string AccessToken { get; set; }
    }
}
