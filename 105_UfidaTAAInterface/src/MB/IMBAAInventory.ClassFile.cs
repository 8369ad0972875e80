/*
 * Inventory contract for the MB callers. It covers info and free-item details from a Param string,
 * paged total stock for one inventory id, inventory classes, and image lists.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.AA.DTO.MB;
using Ufida.T.BAP.Base;
using Ufida.T.MB.DTO;
using Ufida.T.SCM.DTO;

namespace Ufida.T.AA.Interface.MB
{
    /// <summary>
    /// IMBAAInventory 接口定义
    /// </summary>
    public interface IMBAAInventory
    {
        ReturnInventoryInfo GetInventoryInfo(string Param);

        /// <summary>
        /// PageIndex and PageSize choose which page of stock rows for InvID is returned.
        /// </summary>
        ReturnInvTotalStockNumInfo GetInvTotalStockNumInfo(string InvID, int PageIndex, int PageSize);

        InventoryClassInfoEntity GetInventoryClass();

        InvFreeItemsDetailEntitys GetInvFreeItemsDetails(string Param);

        /// <summary>
        /// Takes one image field string and returns a list of image entities.
        /// </summary>
        List<InventoryImageEntity> GetImageEntities(string InventoryImageFileField);
        /// <summary>
        /// 根据存货id获取存货图片
        /// </summary>
        /// <param name="invImageDic"></param>
        /// <returns></returns>
        Dictionary<string, List<InventoryImageEntity>> GetInventoryImageList(Dictionary<string, string> invImageDic);
    }
}
