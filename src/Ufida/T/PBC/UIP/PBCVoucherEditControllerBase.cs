using System;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.BAP.Web.BaseInfo.Card;
using Ufida.T.EAP.Aop;
using DomainDTO = Ufida.T.EAP.Domains.DTO;

namespace Ufida.T.PBC.UIP
{
    /// <summary>
    /// The card of a piece-wage voucher kept by the service TService: a card whose body holds
    /// the detail table VoucherDetailName. Its SelectVoucher action fills the posted voucher (dto)
    /// from the source rows chosen (data) and shows it.
    /// </summary>
    public abstract class PBCVoucherEditControllerBase<TService, TDTO> : BaseInfoCardController<TService, TDTO>
        where TService : class, IEntityService<TDTO>, IEntityFindService<TDTO>
        where TDTO : DomainDTO
    {
        protected TService service = ServiceFactory.getService<TService>();

        /// <summary>
        /// The voucher's detail table: its name and "Details".
        /// </summary>
        protected virtual string VoucherDetailName
        {
            get { return VoucherName + "Details"; }
        }

        /// <summary>
        /// The voucher made from the source rows chosen (data); the voucher shown as it is here.
        /// </summary>
        public virtual TDTO SelectVoucher(string action, string data)
        {
            return CurrentDTO;
        }

        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            if (Action == "SelectVoucher")
            {
                object data;
                ctx.RequestData.TryGetValue("data", out data);
                SetDTO((ctx.RequestData.ContainsKey("dto") ? ctx.RequestData["dto"] as TDTO : null) ?? GetInstance(InitArgument));
                SetDTO(SelectVoucher(Action, Convert.ToString(data)));
                return;
            }
            base.ExecuteAjaxAction(ctx);
        }
    }
}
