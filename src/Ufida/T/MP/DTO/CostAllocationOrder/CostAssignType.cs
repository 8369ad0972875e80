namespace Ufida.T.MP.DTO.CostAllocationOrder
{
    /// <summary>
    /// How the cost of a costing order is assigned (ICostAllocationProcessSumOrder.ProcessSumAllocation).
    /// </summary>
    public enum CostAssignType
    {
    }
}
