using System;

namespace Ufida.T.GL.DTO.TrailBalance
{
    /// <summary>
    /// The amounts of one subject in the trial balance of a period (科目发生额统计).
    /// </summary>
    [Serializable]
    public class TrailBalanceResultDTO
    {
    }
}
