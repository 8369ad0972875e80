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
        /// <summary>
        /// The carrier as the tracing services know it (its Code is what they are asked with): in
        /// the standard list, in Cainiao's and in the SP list.
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem LogisticsCampanyEnum { get; set; }

        public Ufida.T.EAP.Domains.EnumItem LogisticsCampanyEnumCainiao { get; set; }

        public Ufida.T.EAP.Domains.EnumItem LogisticsCampanyEnumSP { get; set; }
    }
}
