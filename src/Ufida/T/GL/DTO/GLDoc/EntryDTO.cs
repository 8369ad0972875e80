using System;

namespace Ufida.T.GL.DTO.GLDoc
{
    /// <summary>
    /// One entry (分录) of a GL document.
    /// </summary>
    [Serializable]
    public class EntryDTO
    {
    }
}
