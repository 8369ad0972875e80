using System;

namespace Ufida.T.GL.DTO.AuxAccWriteOff
{
    /// <summary>
    /// The query of the write-off history.
    /// </summary>
    [Serializable]
    public class WriteOffHistoryQryParaDTO
    {
    }
}
