using System;

namespace Ufida.T.GL.DTO.FindBalance
{
    /// <summary>
    /// The balances of the subjects of a document.
    /// </summary>
    [Serializable]
    public class FindBalanceDTO
    {
    }
}
