using System;

namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// A saved search plan (query scheme) of a list or report.
    /// </summary>
    [Serializable]
    public class SearchPlanInfo
    {
    }
}
