using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// An account set as the system manager keeps it.
    /// </summary>
    [Serializable]
    public class SmAccountDTO
    {
        public string Account { get; set; }

        /// <summary>
        /// Flags of the account, one character each; the third is "1" when new accounts may be
        /// created from it.
        /// </summary>
        public string Remark3 { get; set; }
    }
}
