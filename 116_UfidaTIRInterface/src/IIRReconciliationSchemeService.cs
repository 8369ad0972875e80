/*
 * Reconciliation scheme service that combines the shared entity, print-count and find contracts
 * with a lookup of one scheme by code.
 */
using Ufida.T.BAP.Base;
using Ufida.T.IR.DTO;

namespace Ufida.T.IR.Interface
{
    public interface IIRReconciliationSchemeService : IEntityService<IRReconciliationSchemeDTO>
        ,IPrintCount<IRReconciliationSchemeDTO>
        ,IEntityFindService<IRReconciliationSchemeDTO>
    {
        IRReconciliationSchemeDTO FindByCode(string schemeCode);
    }
}
