using System;

namespace Lanmeria.TP.EAP.Cloud.DTO.Common.JoinInOrg
{
    /// <summary>
    /// An identity (e.g. mobile or mail) a user joins the organisation with.
    /// </summary>
    [Serializable]
    public class JoinInOrg_Identity
    {
        public string Str_Identity { get; set; }
    }
}
