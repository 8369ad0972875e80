using System;

namespace Ufida.T.GL.DTO.GLDoc
{
    /// <summary>
    /// The parameters of renumbering the GL documents (凭证整理).
    /// </summary>
    [Serializable]
    public class DocReIndexParaDTO
    {
    }
}
