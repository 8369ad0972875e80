/*
 * Declares the inventory upload contract: IDXUpload plus an inventory list query, free-item sync
 * by inventory id, price refresh by ids, price JSON, class lookup by codes and price upload by
 * inventory codes.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Voucher.API;
using Ufida.T.SM.Login.UAPSetting.DTO;
using Ufida.T.SM.Login.UAPSetting.DTO.EbuAuthInfoSystem;

namespace Ufida.T.GL.Interface.AI
{
    public interface IDXInventory : IDXUpload
    {
        UFTable FindInventoryList(string columnFields, string columnSetOrderSql, string searchSql, bool isUpLoaded);
        void SyncFreeItemsAvaliableInfo(string inventoryId, Dictionary<string, string> dic);
        System.Data.DataTable UpdateInvPrice(List<string> ids);
        string GetInvPriceJsonStr(System.Data.DataTable dataTable, bool isDataTable);
        System.Data.DataTable GetInventoryClassDataTable(List<string> classCodes);
        void UploadPrice(List<string> inventoryCodes);
    }
}
