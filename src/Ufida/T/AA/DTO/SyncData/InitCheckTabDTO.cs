using System;

namespace Ufida.T.AA.DTO.SyncData
{
    /// <summary>
    /// The init check tab DTO that ISyncDataInitCheckService.GetInitCheckTabDTOs returns.
    /// </summary>
    [Serializable]
    public class InitCheckTabDTO
    {
    }
}
