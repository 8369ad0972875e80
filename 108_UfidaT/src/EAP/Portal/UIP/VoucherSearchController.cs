/*
 * Declares a Web API controller with no actions that holds only a logger field.
 */
using Lanmeria.TP.Web.Http;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Portal.UIP
{
    public class VoucherSearchController : TApiControllerBase
    {
        ILog log;
    }
}
