using System;

namespace Ufida.T.GL.DTO.AuxAccWriteOff
{
    /// <summary>
    /// The parameters of an automatic write-off.
    /// </summary>
    [Serializable]
    public class WriteOffByParaDTO
    {
    }
}
