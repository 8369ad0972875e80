/*
 * Declares an upload contract that adds inventory listing, free-item sync, price refresh and
 * upload, and inventory class lookup to IDXUpload; IDXIncomeVoucher and IDXInventory declare the
 * same six members.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Voucher.API;
using Ufida.T.SM.Login.UAPSetting.DTO;
using Ufida.T.SM.Login.UAPSetting.DTO.EbuAuthInfoSystem;

namespace Ufida.T.GL.Interface.AI
{
    public interface IDXAIVoucher : IDXUpload
    {
        UFTable FindInventoryList(string columnFields, string columnSetOrderSql, string searchSql, bool isUpLoaded);
        void SyncFreeItemsAvaliableInfo(string inventoryId, Dictionary<string, string> dic);
        /// <summary>
        /// Returns a DataTable, the same type GetInvPriceJsonStr takes.
        /// </summary>
        System.Data.DataTable UpdateInvPrice(List<string> ids);
        string GetInvPriceJsonStr(System.Data.DataTable dataTable, bool isDataTable);
        System.Data.DataTable GetInventoryClassDataTable(List<string> classCodes);
        void UploadPrice(List<string> inventoryCodes);
    }
}
