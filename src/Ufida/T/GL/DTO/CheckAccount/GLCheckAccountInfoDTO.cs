using System;

namespace Ufida.T.GL.DTO.CheckAccount
{
    /// <summary>
    /// One item of the GL account check (对账).
    /// </summary>
    [Serializable]
    public class GLCheckAccountInfoDTO
    {
    }
}
