using System;

namespace Ufida.T.SM.DTO.Tool
{
    /// <summary>
    /// A domain name and the user checked against it.
    /// </summary>
    [Serializable]
    public class DomainDTO
    {
        /// <summary>
        /// The channel that serves the domain.
        /// </summary>
        public enum DomainType
        {
            IGNITE
        }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }

        public DomainType Type { get; set; }
    }
}
