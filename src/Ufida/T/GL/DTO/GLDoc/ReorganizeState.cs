using System;

namespace Ufida.T.GL.DTO.GLDoc
{
    /// <summary>
    /// The state of the document reorganisation of the enterprise-edition upgrade.
    /// </summary>
    [Serializable]
    public class ReorganizeState
    {
    }
}
