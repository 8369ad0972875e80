using System.Collections.Generic;

namespace Ufida.T.ST.Interface
{
    /// <summary>
    /// The inventory costing (计价) of the stock: runs it for a filter of period, organisation,
    /// warehouse ("Warehouses") and items ("Items").
    /// </summary>
    public interface IInventoryCosting
    {
        /// <summary>
        /// Runs the costing; true when it was done.
        /// </summary>
        bool SaveInventoryCostingVouch(Dictionary<string, object> filterCondition);

        /// <summary>
        /// The message naming the records of the filter still to be audited; empty when none.
        /// </summary>
        string CheckHaveAuditDoc(Dictionary<string, object> filterCondition);

        /// <summary>
        /// The message naming the voucher types that must be audited before the costing and have
        /// unaudited records in the filter; empty when none.
        /// </summary>
        string CheckMustAuditBillType(Dictionary<string, object> filterCondition);
    }
}
