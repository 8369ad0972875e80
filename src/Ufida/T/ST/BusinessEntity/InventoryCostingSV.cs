namespace Ufida.T.ST.BusinessEntity
{
    /// <summary>
    /// The inventory costing of the stock pages, registered with AjaxPro on the restart costing
    /// page (it has no methods the page's script calls).
    /// </summary>
    public class InventoryCostingSV
    {
    }
}
