using System;

namespace Ufida.T.EAP.BusinessFacade
{
    /// <summary>
    /// The sync data init check that ISyncDataInitCheckService.SyncDataValidate returns.
    /// </summary>
    [Serializable]
    public class SyncDataInitCheck
    {
    }
}
