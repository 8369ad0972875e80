using System;

namespace Ufida.T.ST.DTO
{
    /// <summary>
    /// An inventory (item) row of the restart costing page.
    /// </summary>
    [Serializable]
    public class AfreshPriceProductDTO
    {
        public bool IsSelected { get; set; }

        public Guid? RefInventory { get; set; }
    }
}
