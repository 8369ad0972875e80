namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// How estimated (provisional) costs are disposed of (AccountInfo.GetEstimateDisposeMode).
    /// </summary>
    public enum EstimateDisposeMode
    {
    }
}
