using System;

namespace Ufida.T.ST.DTO
{
    /// <summary>
    /// A warehouse row of the restart costing page.
    /// </summary>
    [Serializable]
    public class AfreshPriceInventoryDTO
    {
        public bool? IsSelected { get; set; }

        public Guid? RefWarehouse { get; set; }
    }
}
