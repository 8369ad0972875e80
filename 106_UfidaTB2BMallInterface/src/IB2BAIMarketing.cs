using System.Collections.Generic;
using Ufida.T.CM.DTO;
using Ufida.T.CM.DTO.AIMarketing;

namespace Ufida.T.B2BMall.Interface
{
    /// <summary>
    /// Read endpoints for marketing clients; every result is returned as a JSON string.
    /// </summary>
    public interface IB2BAIMarketing
    {
        /// <summary>
        /// 供应商信息
        /// </summary>
        /// <returns></returns>
        string GetSupplierInfo();

        /// <summary>
        /// 商品数量
        /// </summary>
        /// <param name="entity">请求参数</param>
        /// <returns></returns>
        string GetProductCount(GetProductCountMBEntity entity);

        /// <summary>
        /// 商品列表
        /// </summary>
        /// <param name="entity">请求参数，缺省参数指全部。</param>
        /// <returns></returns>
        string GetProductList(GetProductListMBEntity entity);

        /// <summary>
        /// 商品详情
        /// </summary>
        /// <param name="entity">请求参数</param>
        /// <returns></returns>
        string GetProductDetail(GetProductMBEntity entity);

        /// <summary>
        /// 优惠方案列表
        /// </summary>
        /// <param name="entity">请求参数</param>
        /// <returns></returns>
        string GetPromotionList(GetPromotionListMBEntity entity);

        /// <summary>
        /// 客户优惠详情
        /// </summary>
        /// <param name="entity">请求参数</param>
        /// <returns></returns>
        string GetPromotionDistributorList(GetPromotionDistriButorListMBEntity entity);

        /// <summary>
        /// 生成分享记录
        /// </summary>
        /// <param name="entity">请求参数</param>
        /// <returns></returns>
        string CreateShare(CreateShareMBEntity entity);

        /// <summary>
        /// 获取PI的可用量：分仓模式下返回仓库的可用量
        /// </summary>
        /// <param name="partnerCode">客户Code</param>
        /// <param name="inventoryCodes">存货Code</param>
        /// <returns></returns>
        Dictionary<string, B2BShareInfo> GetPartnerInventorys(string partnerCode, List<string> inventoryCodes);
    }
}
