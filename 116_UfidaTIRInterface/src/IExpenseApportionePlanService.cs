/*
 * Service contract for CPMExpenseApportionePlanDTO that adds RunPlan, taking a run time, to the
 * inherited entity, print-count and find operations.
 */
using Ufida.T.BAP.Base;
using Ufida.T.IR.DTO;
using System;

namespace Ufida.T.IR.Interface
{
    public interface IExpenseApportionePlanService
        : IEntityService<CPMExpenseApportionePlanDTO>,
        IPrintCount<CPMExpenseApportionePlanDTO>,
        IEntityFindService<CPMExpenseApportionePlanDTO>
    {
        void RunPlan(DateTime RunTime);
    }
}
