using System;

namespace Ufida.T.SM.DTO.MultiCompany
{
    /// <summary>
    /// A class of account sets in a multi-company card.
    /// </summary>
    [Serializable]
    public class MultiCompanyClassDTO
    {
    }
}
