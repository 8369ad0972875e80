using System;

namespace Ufida.T.SM.DTO.Tool
{
    /// <summary>
    /// A domain name and the user checked against it.
    /// </summary>
    [Serializable]
    public class DomainDTO
    {
    }
}
