/*
 * Declares a standalone contract, outside the shared entity services, that messages an opposite
 * system chosen by int code and reads external data records by ID.
 */
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 电商生态对接
    /// </summary>
    public interface IEcologicalDockingService
    {
        string SendMessageToEcologicalAndMatchProduct(int oppositeSystem);
        EcologicalDockingExternalDataDTO GetEcologicalDockingExternalDataDTOById(object id);
    }
}
