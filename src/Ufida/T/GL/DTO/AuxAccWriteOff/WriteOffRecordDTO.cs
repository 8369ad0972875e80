using System;

namespace Ufida.T.GL.DTO.AuxAccWriteOff
{
    /// <summary>
    /// The record of one write-off run.
    /// </summary>
    [Serializable]
    public class WriteOffRecordDTO
    {
    }
}
