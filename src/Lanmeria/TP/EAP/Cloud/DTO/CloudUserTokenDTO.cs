using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The token of a cloud user, as given when a cloud organisation is created.
    /// </summary>
    [Serializable]
    public class CloudUserTokenDTO
    {
    }
}
