using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// A menu of the retail shop (ISMRetailService.GetRetailMenu).
    /// </summary>
    [Serializable]
    public class CCMenu
    {
    }
}
