using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The location data of an address, as the map service returns it.
    /// </summary>
    [Serializable]
    public class GeoMsgDTO
    {
    }
}
