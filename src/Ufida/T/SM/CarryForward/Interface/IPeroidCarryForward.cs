using System.Security.Principal;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.CarryForward.DTO;

namespace Ufida.T.SM.CarryForward.Interface
{
    /// <summary>
    /// 期间结转服务：把原账套结转到新账套的新期间，及其校验、撤销和结转状态。
    /// </summary>
    public interface IPeroidCarryForward
    {
        /// <summary>
        /// 期间结转
        /// </summary>
        void PeroidCarryForward(AccountStruct orinalAccount, PeriodDTO orinalPeriodDTO, AccountStruct newAccount, PeriodDTO newPeriodDTO, out string state,
            bool isCarryForwardDetail, bool isCarryForwardDetailArap, bool isCarryForwardSale, bool isCarryForwardStock,
            bool isBackup, string backPath, WindowsIdentity identity, string accountHost);

        /// <summary>
        /// 校验账套是否可以做期间结转
        /// </summary>
        bool PeroidValidate(AccountStruct orinalAccount, PeriodDTO periodDTO);

        /// <summary>
        /// 撤销期间结转
        /// </summary>
        bool UnPeroidCarryForward(AccountStruct account, out string state);

        /// <summary>
        /// 获取结转状态
        /// </summary>
        CarryForwardStateInf GetCarryForwordState();

        /// <summary>
        /// 清除结转状态
        /// </summary>
        void ClearCarryForwordState();
    }
}
