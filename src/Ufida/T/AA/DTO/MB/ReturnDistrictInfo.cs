using System;

namespace Ufida.T.AA.DTO.MB
{
    /// <summary>
    /// The return district info that IMBBaseInfo.GetDistrict returns.
    /// </summary>
    [Serializable]
    public class ReturnDistrictInfo
    {
    }
}
