using System;

namespace Ufida.T.GL.DTO.GLTempDoc
{
    /// <summary>
    /// One entry of a temporary GL document.
    /// </summary>
    [Serializable]
    public class TempEntryDTO
    {
    }
}
