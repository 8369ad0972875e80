/*
 * Declares a service whose UpdateSummarySet takes a list of auxiliary accounting DTOs and returns
 * a bool, next to a HasImplementation flag.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SM.AuxAccounting.DTO;

namespace Ufida.T.SM.AuxAccounting.Interface
{
    public interface IAuxiliaryAccontingBusinessStartusingService
    {
        bool HasImplementation();
        /// <summary>
        /// 根据核算的状态修改应用Tag
        /// </summary>
        /// <param name="AuxiliaryAccounts"></param>
        /// <returns></returns>
        bool UpdateSummarySet(IList<AuxiliaryAccountingDTO> AuxiliaryAccounts);
    }
}
