using System;

namespace Ufida.T.SM.DTO.CarryForward
{
    /// <summary>
    /// A carry-forward of an account set into a new year, and its log.
    /// </summary>
    [Serializable]
    public class CarryForwardDTO
    {
    }
}
