/*
 * Defines the service contract for PraMaterialDTO vouchers. It combines the shared voucher,
 * entity, print-count and find services for that DTO, and adds its own operations: grand-son
 * detail queries, conversion from source voucher detail ids, clearing the current user's data,
 * deleting a grid row, and calculating the detail rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.MP.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.EAP.Data;

namespace Ufida.T.MP.Interface
{
    public interface IPraMaterial : IVoucherService<PraMaterialDTO>, IEntityService<PraMaterialDTO>, IPrintCount<PraMaterialDTO>, IEntityFindService<PraMaterialDTO>, IVoucherFindService<PraMaterialDTO>
    {
        IList FindGrandSonDetailList(string selectedFields, string whereOql);

        /// <summary>
        /// Paged form: the UFTable holds the page selected by currentPage and pageSize, and
        /// totalCount and totalPage are returned through out parameters.
        /// </summary>
        UFTable FindGrandSonDetailPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize, string selectedFields, string aggregateField);

        UFTable FindGrandSonDetailPage(string selectedFields, string whereOql);

        PraMaterialDTO ConvertFromSourceVoucherDetailIds(PraMaterialDTO previousDTO, VoucherTypeDTO sourceVoucherType, IList<Object> sourceDetailIds, Dictionary<string, Object> parameters);

        void ClearCurrentUserData();

        bool DeleteGridRowByID(Object id, Object idVoucherType);

        /// <summary>
        /// 计算物料单据表体
        /// </summary>
        /// <param name="optionDTO">AvailableOptionDTO参数</param>
        void CalculatepraMaterialDetail(AvailableOptionDTO optionDTO);
    }
}
