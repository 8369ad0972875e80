using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A logistics campany record: ILogisticsCampanyService creates, finds and prints it.
    /// </summary>
    [Serializable]
    public class LogisticsCampanyDTO : DTO
    {
    }
}
