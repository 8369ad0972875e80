using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.BaseInfo.List;
using Ufida.T.EAP.Domains;

namespace Ufida.T.BAP.Web.Voucher.VoucherList
{
    /// <summary>
    /// The controller of a voucher list (the vouchers kept by the service TService): its paging
    /// and search are a list's; once the period of the login date is closed its vouchers may not
    /// be changed.
    /// </summary>
    public abstract class VoucherListController<TService, TDTO> : BaseInfoListController<TService, TDTO>
        where TService : class, IEntityFindService<TDTO>
        where TDTO : DTO
    {
        /// <summary>
        /// The list's functions that change vouchers.
        /// </summary>
        private const string ChangeFunctions = "New,Edit,Copy,Delete,Audit,Unaudit,GiveOut,UnGiveOut";

        protected override void InitFunction()
        {
            base.InitFunction();
            ProcessPeriodCarry();
        }

        /// <summary>
        /// 期间结转: in a closed period the functions that change vouchers are disabled.
        /// </summary>
        public virtual void ProcessPeriodCarry()
        {
            if (UserInfo != null && UserInfo.IsPeriodOver)
            {
                UiFunction.SetFunction(ChangeFunctions, FunctionState.Disabled);
            }
        }
    }
}
