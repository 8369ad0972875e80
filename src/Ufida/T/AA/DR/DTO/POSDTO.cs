using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A row of a store's POS table: a cash register of the store.
    /// </summary>
    [Serializable]
    public class POSDTO : DTO
    {
        /// <summary>
        /// 加密状态
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem EncryptionState { get; set; }

        /// <summary>
        /// Whether the POS is the store's main one.
        /// </summary>
        public bool IsMain { get; set; }
    }
}
