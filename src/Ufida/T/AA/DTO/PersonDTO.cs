using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A person (employee) archive.
    /// </summary>
    [Serializable]
    public class PersonDTO : DTO
    {
    }
}
