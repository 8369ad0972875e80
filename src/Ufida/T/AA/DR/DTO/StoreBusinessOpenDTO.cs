using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A row of a store's delivery-platform table: a platform (Meituan, Eleme) opened for the store.
    /// </summary>
    [Serializable]
    public class StoreBusinessOpenDTO : DTO
    {
        /// <summary>
        /// 平台类型
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem Type { get; set; }

        /// <summary>
        /// The text of the open action ("开通").
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// The text of the unbind action ("解绑"); empty where the platform has none.
        /// </summary>
        public string Unbind { get; set; }
    }
}
