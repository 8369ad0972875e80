using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// The template of a voucher (its tabs, controls and tables), as import/export and printing
    /// read it.
    /// </summary>
    [Serializable]
    public class VoucherInfo
    {
    }
}
