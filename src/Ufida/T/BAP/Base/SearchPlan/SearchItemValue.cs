using System;

namespace Ufida.T.BAP.Base.SearchPlan
{
    /// <summary>
    /// A value a search field is searched by.
    /// </summary>
    [Serializable]
    public class SearchItemValue
    {
    }
}
