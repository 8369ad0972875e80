using System;

namespace Ufida.T.GL.DTO.AuxAccWriteOff
{
    /// <summary>
    /// A write-off history line held in the cache until it is saved or cancelled.
    /// </summary>
    [Serializable]
    public class WriteOffHistoryCacheDTO
    {
    }
}
