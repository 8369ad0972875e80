/*
 * Declares the service for DSTInventoryToDstCodeDTO records: the shared entity, print-count and
 * find contracts, plus barcode-import operations keyed by an inventory and free-item ID pair and
 * stock-sync calls driven by ID lists.
 */
using System;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
using System.Collections.Generic;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// DSTInventoryToDstCodeDTO接口
    /// </summary>
    public interface IDSTInventoryToDstCode : IEntityService<DSTInventoryToDstCodeDTO>, IPrintCount<DSTInventoryToDstCodeDTO>, IEntityFindService<DSTInventoryToDstCodeDTO>
    {
        /// <summary>
        /// 导入系统号
        /// </summary>
        /// <param name="idInventory"></param>
        /// <param name="idInventoryFreeItem"></param>
        /// <param name="barcode"></param>
        /// <returns></returns>
        int AddDstInventoryToDstFromImportBarCode(Int32 idInventory, Int32 idInventoryFreeItem, string barcode);
        /// <summary>
        /// Takes the same inventory and free-item ID pair as the import method above, but no
        /// barcode.
        /// </summary>
        int ModifyStatusFromImportBarCode(Int32 idInventory, Int32 idInventoryFreeItem);
        string GetDuplicatedSkuCodeOfInventoryCode(string sql);
        void UploadEcodeTpOSS();
        void ModifyFileMeta();
        /// <summary>
        /// 同步Tplus库存到umall
        /// </summary>
        /// <param name="selectedIDs"></param>
        void SyncAllTplusToUmallProgress(string selectedIDs);
        string GetYxyToken();
        /// <summary>
        /// Receives the IDs as a list of strings, while the sync method above takes them in one
        /// string.
        /// </summary>
        bool AutoSynStockByIdList(List<string> idlist);
        bool GotDataAutoSynStock();

    }
}
