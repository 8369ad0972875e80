using System;

namespace Ufida.T.SM.DTO.SecCheck
{
    /// <summary>
    /// The data a security check collects.
    /// </summary>
    [Serializable]
    public class SecCheckSubData
    {
    }
}
