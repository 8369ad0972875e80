using System.Collections.Generic;
using Lanmeria.T.TXH.Base.DTO;

namespace Lanmeria.T.TXH.Base.Interface
{
    /// <summary>
    /// Finds the vouchers directly downstream of a voucher (generated from it). A voucher type
    /// names its provider in SCM_TraceGraphicalConfig.downAssemblyPath.
    /// </summary>
    public interface IDirectDownRelation
    {
        IList<NodeInfo> GetDirectDownRelation(string voucherTypeCode, string voucherCode, string idbusinessType);
    }
}
