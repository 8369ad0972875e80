using System;

namespace Ufida.T.MP.DTO
{
    /// <summary>
    /// The head of the multi-level production source rows.
    /// </summary>
    [Serializable]
    public class MultiIntoProductionSourceDTO : MultiIntoProductionBaseDTO
    {
    }
}
