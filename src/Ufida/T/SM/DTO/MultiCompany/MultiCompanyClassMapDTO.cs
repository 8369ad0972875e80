using System;

namespace Ufida.T.SM.DTO.MultiCompany
{
    /// <summary>
    /// An account set mapped to a multi-company class.
    /// </summary>
    [Serializable]
    public class MultiCompanyClassMapDTO
    {
    }
}
