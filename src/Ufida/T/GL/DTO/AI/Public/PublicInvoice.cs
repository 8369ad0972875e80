using System;

namespace Ufida.T.GL.DTO.AI.Public
{
    /// <summary>
    /// One invoice of the public invoice pool.
    /// </summary>
    [Serializable]
    public class PublicInvoice
    {
    }
}
