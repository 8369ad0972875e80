using System;

namespace Ufida.T.GL.DTO.TaxCheck
{
    /// <summary>
    /// One historical tax figure of the tax check.
    /// </summary>
    [Serializable]
    public class TaxHistoryDataDTO
    {
    }
}
