using Newtonsoft.Json.Linq;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.BAP.Web.Voucher.VoucherSearch;
using Ufida.T.EAP.Aop;
using Ufida.T.PBC.Interface;
using DomainDTO = Ufida.T.EAP.Domains.DTO;

namespace Ufida.T.PBC.UIP
{
    /// <summary>
    /// 批量录入: the page where the user chooses values of the dimensions of rules (or prices) in
    /// its search form; its BatchInsert action posts the chosen values (dto, a TWeiDu) and the
    /// service adds a rule for each combination, answering with the number added.
    /// </summary>
    public abstract class ScoreMatchingRuleSettingBatchInsertController<TService, TDTO, TWeiDu> : VoucherSearchController
        where TService : class, IScoreMatchingRuleSetting<TDTO, TWeiDu>, IEntityService<TDTO>, IEntityFindService<TDTO>
        where TDTO : DomainDTO
        where TWeiDu : DomainDTO
    {
        protected TService CurrentService
        {
            get { return ServiceFactory.getService<TService>(); }
        }

        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            object dto;
            if (Action == "BatchInsert" && ctx.RequestData.TryGetValue("dto", out dto))
            {
                TWeiDu weiDu = dto is JToken ? ((JToken)dto).ToObject<TWeiDu>() : dto as TWeiDu;
                ctx.ResponseData.Data = CurrentService.BatchInsert(weiDu);
            }
        }
    }
}
