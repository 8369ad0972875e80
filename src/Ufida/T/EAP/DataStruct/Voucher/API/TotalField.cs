using System;

namespace Ufida.T.EAP.DataStruct.Voucher.API
{
    /// <summary>
    /// One summed field of a page of a voucher list (the page totals of the FindPageSum* calls).
    /// </summary>
    [Serializable]
    public class TotalField
    {
    }
}
