using System;

namespace Ufida.T.SM.DTO.MultiCompany
{
    /// <summary>
    /// A class of account sets in a multi-company card.
    /// </summary>
    [Serializable]
    public class MultiCompanyClassDTO
    {
        public object ID { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }
    }
}
