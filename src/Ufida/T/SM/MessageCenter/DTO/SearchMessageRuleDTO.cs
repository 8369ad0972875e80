using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// A search (query) message rule.
    /// </summary>
    [Serializable]
    public class SearchMessageRuleDTO
    {
    }
}
