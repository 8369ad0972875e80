using System;

namespace Ufida.T.SM.DTO.SecCheck
{
    /// <summary>
    /// A parameter of a security check.
    /// </summary>
    [Serializable]
    public class SecCheckParameter
    {
    }
}
