using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// The information a message is associated with.
    /// </summary>
    [Serializable]
    public class MessageAssociateInfoDTO
    {
        /// <summary>
        /// What the message is associated with: for an alert, the name of its report.
        /// </summary>
        public string AssociateField { get; set; }
    }
}
