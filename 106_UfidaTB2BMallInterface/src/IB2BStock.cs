/*
 * Stock sync contract: settings are read and saved as one B2BStockSyncConfigDTO, the manual sync
 * runs separately, and its progress is read as an int.
 */
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.CM.DTO;
using Ufida.T.EAP.Data;
using Ufida.T.SA.DTO;

namespace Ufida.T.B2BMall.Interface
{
    public interface IB2BStock
    {
        B2BStockSyncConfigDTO GetConfigDTO();

        void SaveConfigDTO(B2BStockSyncConfigDTO dto);

        void ManualSync();

        int GetManualSyncProgress();

        void SaveInventoryOfNeedSyncEmptyWarehouseStock(List<SaleOrderDetailDTO> detailDtos);
    }
}
