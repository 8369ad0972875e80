using System;

namespace Ufida.T.GL.DTO.GLReferenceDoc
{
    /// <summary>
    /// One entry of a reference document.
    /// </summary>
    [Serializable]
    public class ReferenceEntryDTO
    {
    }
}
