using System;

namespace Ufida.T.GL.DTO.Journal
{
    /// <summary>
    /// The query of the journal lines to write off.
    /// </summary>
    [Serializable]
    public class WriteOffJournalQryParaDTO
    {
    }
}
