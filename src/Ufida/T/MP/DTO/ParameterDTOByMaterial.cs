using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The DTOs whose reference properties IMPComm loads together for material rows.
    /// </summary>
    [Serializable]
    public class ParameterDTOByMaterial : DTO
    {
    }
}
