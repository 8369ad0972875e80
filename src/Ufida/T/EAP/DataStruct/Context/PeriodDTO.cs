using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// An accounting period of the account set as the runtime context sees it (AccountInfo's period queries).
    /// </summary>
    [Serializable]
    public class PeriodDTO
    {
    }
}
