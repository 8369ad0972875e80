using System;

namespace Ufida.T.GL.DTO.AI.DX
{
    /// <summary>
    /// The result of sending or updating a confirmation.
    /// </summary>
    [Serializable]
    public class ConfirmResultDTO
    {
    }
}
