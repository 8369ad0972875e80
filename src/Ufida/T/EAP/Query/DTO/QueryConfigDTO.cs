using System;

namespace Ufida.T.EAP.Query.DTO
{
    /// <summary>
    /// A saved query of a user ("my common query"): the search form starts from it.
    /// </summary>
    [Serializable]
    public class QueryConfigDTO
    {
    }
}
