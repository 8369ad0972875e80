using System;

namespace Ufida.T.GL.DTO.AI.DX
{
    /// <summary>
    /// The confirmation information of a redirect (e.g. the department sync confirmation).
    /// </summary>
    [Serializable]
    public class ConfirmInfoDTO
    {
    }
}
