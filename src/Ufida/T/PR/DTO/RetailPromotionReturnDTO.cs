using System;

namespace Ufida.T.PR.DTO
{
    /// <summary>
    /// A retail promotion's result for one inventory, as a member card change returns it.
    /// </summary>
    [Serializable]
    public class RetailPromotionReturnDTO
    {
    }
}
