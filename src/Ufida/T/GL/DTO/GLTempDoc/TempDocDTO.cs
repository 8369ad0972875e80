using System;

namespace Ufida.T.GL.DTO.GLTempDoc
{
    /// <summary>
    /// A temporary (draft) GL document.
    /// </summary>
    [Serializable]
    public class TempDocDTO : Ufida.T.EAP.Domains.DTO
    {
    }
}
