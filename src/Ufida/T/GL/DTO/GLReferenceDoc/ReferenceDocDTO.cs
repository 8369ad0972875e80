using System;

namespace Ufida.T.GL.DTO.GLReferenceDoc
{
    /// <summary>
    /// A reference document (常用凭证).
    /// </summary>
    [Serializable]
    public class ReferenceDocDTO : Ufida.T.EAP.Domains.DTO
    {
    }
}
