using System.Collections;
using System.Web.Http;
using Lanmeria.TP.Web.Http;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Aop;
using DomainDTO = Ufida.T.EAP.Domains.DTO;

namespace Ufida.T.PBC.UIP
{
    /// <summary>
    /// The Web API of a piece-wage voucher list (api/{controller name without "Controller"}/
    /// {action}): the vouchers of the service TService.
    /// </summary>
    public abstract class PBCVoucherListApiControllerBase<TService, TDTO> : TApiControllerBase
        where TService : class, IEntityFindService<TDTO>
        where TDTO : DomainDTO
    {
        /// <summary>
        /// The vouchers (with the fields listed, all when none) that meet the condition.
        /// </summary>
        [HttpGet, HttpPost]
        public IList FindList(string selectFields = "", string condition = "")
        {
            IEntityFindService<TDTO> service = ServiceFactory.getService<TService>();
            return service.FindList(selectFields ?? string.Empty, condition ?? string.Empty);
        }
    }
}
