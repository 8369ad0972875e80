using System;

namespace Ufida.T.SM.DTO.SMRetail
{
    /// <summary>
    /// The authorisation of a retail user.
    /// </summary>
    [Serializable]
    public class CCUserAuthInfo
    {
    }
}
