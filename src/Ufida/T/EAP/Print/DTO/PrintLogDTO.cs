using System;

namespace Ufida.T.EAP.Print.DTO
{
    /// <summary>
    /// One entry of the print log: a voucher printed once.
    /// </summary>
    [Serializable]
    public class PrintLogDTO
    {
    }
}
