using System;

namespace Ufida.T.SM.ExtendDTO
{
    /// <summary>
    /// An entry of the set-up navigation.
    /// </summary>
    [Serializable]
    public class NaviDTO
    {
    }
}
