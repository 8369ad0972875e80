using System;

namespace Ufida.T.GL.DTO.GLDoc
{
    /// <summary>
    /// A GL document (凭证).
    /// </summary>
    [Serializable]
    public class DocDTO : Ufida.T.EAP.Domains.DTO
    {
    }
}
