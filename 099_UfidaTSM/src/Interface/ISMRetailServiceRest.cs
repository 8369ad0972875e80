/*
 * Declares a REST-facing retail contract that syncs user authorizations from a domain event, reads
 * a CC URI as a single string, and forwards a CC API request.
 */
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.SM.MessageTransfer.Interface;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    public interface ISMRetailServiceRest
    {
        /// <summary>
        /// 用户功能授权及数据授权同步
        /// </summary>
        /// <param name="arg"></param>
        void FunctionAuthSync(DomainEvent arg);

        string GetCCUri();

        object CCApiRequest(CCApiParam arg);
    }
}
