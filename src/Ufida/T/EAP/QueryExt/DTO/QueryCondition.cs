using System;

namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// One condition of a query (field, operator and value).
    /// </summary>
    [Serializable]
    public class QueryCondition
    {
    }
}
