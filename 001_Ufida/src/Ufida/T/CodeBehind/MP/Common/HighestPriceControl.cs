/*
 * Declares a class with no fields or methods whose public parameterless constructor has an empty
 * body.
 */
using Ufida.T.EAP.Query;
using Ufida.T.DI.DTO.Interface;
using Ufida.T.MP.Interface.ApportionmentRule;
using Ufida.T.EAP.Interface;
using Ufida.T.SM.Interface.UserDefineItem;
using Ufida.T.SM.DTO.DataPermission;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Privilege.Interface.UserRole;
using Ufida.T.EAP.Privilege.Interface.User;
using Ufida.T.EAP.Domains;
using Ufida.T.FI.BudgetCommon.DTO;
using Ufida.T.FI.BudgetCommon.Service;
using Ufida.T.EAP.DataStruct.Glossary;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.Interface.DataPermission;
using Ufida.T.EAP.Privilege;
using Ufida.T.FI.BudgetInterface;
using Ufida.T.FI.BudgetInterface.DTO;

namespace Ufida.T.CodeBehind.MP.Common
{
    public class HighestPriceControl
    {
        

        #region HighestPriceControl
        /// <summary>
        /// Construction does no work and calls no services, so an instance carries no state.
        /// </summary>
        public HighestPriceControl()
        {

        }

        #endregion

    }
}
