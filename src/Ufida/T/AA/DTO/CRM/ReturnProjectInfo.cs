using System;

namespace Ufida.T.AA.DTO.CRM
{
    /// <summary>
    /// The return project info that IMBAAProject.GetProjectInfo returns.
    /// </summary>
    [Serializable]
    public class ReturnProjectInfo
    {
    }
}
