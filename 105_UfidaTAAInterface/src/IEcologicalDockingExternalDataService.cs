using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 电商生态生态外部数据信息
    /// </summary>
    public interface IEcologicalDockingExternalDataService : IEntityService<EcologicalDockingExternalDataDTO>, IPrintCount<EcologicalDockingExternalDataDTO>, IEntityFindService<EcologicalDockingExternalDataDTO>
    {
        /// <summary>
        /// 修改匹配状态
        /// </summary>
        void SetMatchStatus(int oppositionsystem, int matchedStatus, string productCode);
        /// <summary>
        /// 获取异步执行队列信息
        /// </summary>
        /// <param name="oppositionsystem"></param>
        /// <param name="externalProductIDs"></param>
        void StartWaitingThreadAsync(int oppositionsystem, string externalProductIDs);
    }
}
