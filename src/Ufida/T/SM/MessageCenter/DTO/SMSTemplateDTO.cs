using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// An SMS template.
    /// </summary>
    [Serializable]
    public class SMSTemplateDTO
    {
        public string ID { get; set; }

        /// <summary>
        /// The template as the user writes it, data items in brackets ("[Code]").
        /// </summary>
        public string SubjectTitle { get; set; }

        public string BodyTitle { get; set; }

        /// <summary>
        /// The template with its data items turned into the fields they stand for, and the fields
        /// to select for them (comma-separated).
        /// </summary>
        public string SubjectValue { get; set; }

        public string SelectFields { get; set; }

        public Ufida.T.EAP.Domains.EnumItem MessageType { get; set; }

        public string MessageObject { get; set; }

        /// <summary>
        /// How many details a voucher message sends; -1 all.
        /// </summary>
        public int SendNum { get; set; }

        public int SendTime { get; set; }
    }
}
