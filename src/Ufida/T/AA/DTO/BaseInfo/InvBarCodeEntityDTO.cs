using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The inv bar code entity DTO that IBaseInfoService.QueryBarCode takes.
    /// </summary>
    [Serializable]
    public class InvBarCodeEntityDTO
    {
    }
}
