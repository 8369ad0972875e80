using System;

namespace Ufida.T.GL.DTO.Journal
{
    /// <summary>
    /// One journal line that can be written off.
    /// </summary>
    [Serializable]
    public class WriteOffJournalDTO
    {
    }
}
