using System;

namespace Ufida.T.AA.DTO
{
    /// <summary>
    /// The oper period DTO that IOperPeriodService.GetInstance returns.
    /// </summary>
    [Serializable]
    public class OperPeriodDTO
    {
    }
}
