using System;

namespace Ufida.T.SM.DTO.SMRetail
{
    /// <summary>
    /// A user authorisation synchronised to retail.
    /// </summary>
    [Serializable]
    public class UserAuthDTO
    {
    }
}
