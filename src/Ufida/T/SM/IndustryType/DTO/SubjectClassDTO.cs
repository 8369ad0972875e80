using System;

namespace Ufida.T.SM.IndustryType.DTO
{
    /// <summary>
    /// A subject (account) class of an industry type.
    /// </summary>
    [Serializable]
    public class SubjectClassDTO
    {
    }
}
