using System;

namespace Ufida.T.GL.DTO.TrailBalance
{
    /// <summary>
    /// The difference of a trial balance (试算表差额).
    /// </summary>
    [Serializable]
    public class TrailBalanceDiffrent
    {
    }
}
