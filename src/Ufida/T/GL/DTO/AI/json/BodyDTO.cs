using System;

namespace Ufida.T.GL.DTO.AI.json
{
    /// <summary>
    /// The body of an invoice-recognition request to the platform.
    /// </summary>
    [Serializable]
    public class BodyDTO
    {
    }
}
