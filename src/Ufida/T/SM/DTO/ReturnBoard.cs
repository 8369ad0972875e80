using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A board a user is authorised for.
    /// </summary>
    [Serializable]
    public class ReturnBoard
    {
    }
}
