using System.Collections.Generic;
using Lanmeria.T.TXH.Base.DTO;

namespace Lanmeria.T.TXH.Base.Interface
{
    /// <summary>
    /// Finds the vouchers directly upstream of a voucher (its sources). A voucher type names its
    /// provider in SCM_TraceGraphicalConfig.upAssemblyPath.
    /// </summary>
    public interface IDirectUpRelation
    {
        IList<NodeInfo> GetDirectUpRelation(string voucherTypeCode, string voucherCode, string idbusinessType);
    }
}
