using System;

namespace Ufida.T.GL.DTO.AuxAccWriteOff
{
    /// <summary>
    /// The parameters of a manual auxiliary-account write-off.
    /// </summary>
    [Serializable]
    public class AuxAccWriteOffParaDTO
    {
    }
}
