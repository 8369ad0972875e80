/*
 * Declares the MRP voucher service on top of IVoucherService<MRPDTO>: reference syncing,
 * conversion from source vouchers, relation and source lookups, BOM relation generation, running
 * the algorithm and a running-state query.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.MP.DTO;
using Ufida.T.SM.VoucherSetting.DTO;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// Inherits IVoucherService&lt;MRPDTO&gt; directly and not IMrpPraVoucherService, so members
    /// shared by name with that contract are declared again here.
    /// </summary>
    public interface IMrpVoucherService : IVoucherService<MRPDTO>
    {
        /// <summary>
        /// Receives both new and old DTOs.
        /// </summary>
        void SyncReferenceProperty(MRPDTO newDTO, MRPDTO oldDTO);

        /// <summary>
        /// Conversion either adds source detail ids into an existing MRP DTO or starts from one
        /// source voucher id.
        /// </summary>
        MRPDTO ConvertFromSourceVoucherDetailIds(MRPDTO previousDTO, VoucherTypeDTO sourceVoucherType, IList<object> sourceDetailIds, Dictionary<string, object> parameters);
        MRPDTO ConvertFromSourceVoucherId(VoucherTypeDTO sourceVoucherType, object sourceVoucherId, Dictionary<string, object> parameters);

        /// <summary>
        /// The four-argument FindByRelation omits relationPosition; FindSourceVoucher has the same
        /// parameter list under another name.
        /// </summary>
        UFTable FindByRelation(object relationVoucherId, VoucherTypeDTO voucherType, string selectedFields, string orderFields, int relationPosition);
        UFTable FindByRelation(object relationVoucherId, VoucherTypeDTO voucherType, string selectedFields, string orderFields);
        UFTable FindSourceVoucher(object relationVoucherId, VoucherTypeDTO voucherType, string selectedFields, string orderFields);
        /// <summary>
        /// BOM relation generation takes the voucher id as object; RunAlgorithm mirrors the generic
        /// base signature with MRPDTO.
        /// </summary>
        void GenrateBomRelation(object idVoucherDTO);
        void RunAlgorithm(MRPDTO mrpPraVoucher, SourceTypeEnum sourceType, ITimeAqOption option);

        /// <summary>
        /// Boolean query with no arguments.
        /// </summary>
        bool IsRuningMRP();
    }
}
