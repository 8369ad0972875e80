namespace Ufida.T.EAP.VoucherDesign.BPE
{
    /// <summary>
    /// How a report column is summed.
    /// </summary>
    public enum AggregateType
    {
        None
    }
}
