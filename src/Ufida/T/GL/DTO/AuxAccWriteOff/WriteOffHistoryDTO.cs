using System;

namespace Ufida.T.GL.DTO.AuxAccWriteOff
{
    /// <summary>
    /// One write-off history line.
    /// </summary>
    [Serializable]
    public class WriteOffHistoryDTO
    {
    }
}
