using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;
namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 电商店铺应用服务
    /// </summary>
    public interface IEShopService : IEntityService<EShopDTO>, IPrintCount<EShopDTO>, IEntityFindService<EShopDTO>
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        EShopDTO GetInstance();

        /// <summary>
        /// 批量 删除
        /// </summary>
        /// <param name="settleStyleIds"></param>
        void Deletes(IList<Object> settleStyleIds);
        /// <summary>
        /// 查找列表
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindList(string whereOql);

        /// <summary>
        /// 查找列表
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        UFTable FindTable(string whereOql);

       
        /// <summary>
        /// 获取分页中的字段
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="totalPage"></param>
        /// <param name="whereOql"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        UFTable FindPage(out Int32 totalCount, out Int32 totalPage, string whereOql, Int32 currentPage, Int32 pageSize);

        /// <summary>
        /// 获取分页中的字段
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="selectFields"></param>
        /// <param name="totalPage"></param>
        /// <param name="whereOql"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        UFTable FindFieldPage(out Int32 totalCount, out Int32 totalPage, string selectFields, string whereOql, Int32 currentPage, Int32 pageSize);
        /// <summary>
        /// 根据shopName,查询shopid与仓库的映射关系
        /// </summary>
        /// <param name="shopName"></param>
        /// <returns></returns>
        DataTable GetWarehouseIds(string shopName);

        /// <summary>
        /// 根据shopName获取对应的仓库ID，考虑DefaultWarehouseIDs的情况
        /// </summary>
        /// <param name="shopName"></param>
        /// <returns></returns>
        string GetDefaultWarehouseId(string shopName);

        /// <summary>
        /// 判断shop是否过期
        /// </summary>
        /// <param name="ideshop"></param>
        /// <returns></returns>
        bool IsEshopAuthExipred(string ideshop);

        /// <summary>
        /// 是否启用B2B电商云
        /// </summary>
        /// <returns></returns>
        bool IsEnabledB2BCloudBusiness();
    }
}
