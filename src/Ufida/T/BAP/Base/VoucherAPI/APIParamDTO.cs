using System;

namespace Ufida.T.BAP.Base.VoucherAPI
{
    /// <summary>
    /// The parameters of a voucher API call (e.g. the archive search of the GL AI voucher service).
    /// </summary>
    [Serializable]
    public class APIParamDTO
    {
    }
}
