/*
 * Declares the income voucher upload contract: IDXUpload plus inventory listing with an isUpLoaded
 * flag, free-item availability sync, price refresh, price JSON, class lookup and price upload.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Voucher.API;
using Ufida.T.SM.Login.UAPSetting.DTO;
using Ufida.T.SM.Login.UAPSetting.DTO.EbuAuthInfoSystem;

namespace Ufida.T.GL.Interface.AI
{
    public interface IDXIncomeVoucher : IDXUpload
    {
        UFTable FindInventoryList(string columnFields, string columnSetOrderSql, string searchSql, bool isUpLoaded);
        void SyncFreeItemsAvaliableInfo(string inventoryId, Dictionary<string, string> dic);
        System.Data.DataTable UpdateInvPrice(List<string> ids);
        string GetInvPriceJsonStr(System.Data.DataTable dataTable, bool isDataTable);
        System.Data.DataTable GetInventoryClassDataTable(List<string> classCodes);
        void UploadPrice(List<string> inventoryCodes);
    }
}
