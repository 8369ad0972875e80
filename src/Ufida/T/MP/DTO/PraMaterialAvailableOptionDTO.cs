using System;

namespace Ufida.T.MP.DTO
{
    /// <summary>
    /// The available-quantity option of material preparation (IPraMaterialAvailableOption).
    /// </summary>
    [Serializable]
    public class PraMaterialAvailableOptionDTO : AvailableOptionDTO
    {
    }
}
