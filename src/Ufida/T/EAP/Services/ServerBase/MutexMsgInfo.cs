using System;

namespace Ufida.T.EAP.Services.ServerBase
{
    /// <summary>
    /// The message of a mutex check before a page operation (IPagePreConditionService.MutexValidate).
    /// </summary>
    [Serializable]
    public class MutexMsgInfo
    {
    }
}
