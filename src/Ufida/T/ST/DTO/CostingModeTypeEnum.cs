namespace Ufida.T.ST.DTO
{
    /// <summary>
    /// How an inventory costing run values the records.
    /// </summary>
    public enum CostingModeTypeEnum
    {
        /// <summary>
        /// Re-values the records of the period again (重新计价).
        /// </summary>
        PreciseRestart
    }
}
