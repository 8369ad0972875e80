using System;

namespace Ufida.T.MP.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A step of a production calculation run and its state.
    /// </summary>
    [Serializable]
    public class MpCommonProcessDTO : DTO
    {
    }
}
