/*
 * Declares formula evaluation, which returns nullable decimals for a key dictionary, and a check
 * that maps formula strings to bools.
 */
using System.Collections.Generic;

namespace Ufida.T.GL.Interface.BusinessFormula
{
    public interface IBusinessFormulaService
    {
        IList<decimal?> GetFormulaOfValueList(Dictionary<string, object> keyDict, IList<string> formulas);

        Dictionary<string, bool> VerifyFormulaList(IList<string> formulaList);
    }
}
