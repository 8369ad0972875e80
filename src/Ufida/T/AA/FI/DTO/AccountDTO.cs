using System;

namespace Ufida.T.AA.FI.DTO
{
    /// <summary>
    /// An accounting subject (科目) archive.
    /// </summary>
    [Serializable]
    public class AccountDTO
    {
    }
}
