using System;

namespace Ufida.T.SM.MessageTransfer.Interface
{
    /// <summary>
    /// A domain event handed between services (IBaseInfoService.UpdateBackCCSyncStatusByIdList).
    /// </summary>
    [Serializable]
    public class DomainEvent
    {
    }
}
