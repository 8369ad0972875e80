using System;

namespace Lanmeria.T.TXH.Base.DTO
{
    /// <summary>
    /// A row of SCM_TraceGraphicalConfig: the icon of a voucher type (and business type) and the
    /// types that find its directly linked vouchers upstream and downstream.
    /// </summary>
    [Serializable]
    public class TraceGraphicalConfigDTO
    {
        public int Id { get; set; }

        public string IdbusinessType { get; set; }

        public string VoucherTypeCode { get; set; }

        public string VoucherTypeImagePath { get; set; }

        public int UpType { get; set; }

        public int DownType { get; set; }

        /// <summary>
        /// An IDirectUpRelation.
        /// </summary>
        public Type UpAssemblyType { get; set; }

        /// <summary>
        /// An IDirectDownRelation.
        /// </summary>
        public Type DownAssemblyType { get; set; }

        public string UpDatasourceSql { get; set; }

        public string DownDatasourceSql { get; set; }
    }
}
