/*
 * Declares the service for allow-limit-sale detail rows. It inherits the generic entity,
 * print-count and find members and adds a row lookup by header id plus an existence check.
 */
using System.Collections.Generic;
using System.Collections;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Interface IAllowLimitSaleDetailService.
    /// </summary>
    public interface IAllowLimitSaleDetailService : IEntityService<AllowLimitSaleDetailDTO>,
                                                                           IPrintCount<AllowLimitSaleDetailDTO>,
                                                                           IEntityFindService<AllowLimitSaleDetailDTO>
    {
        #region 基本接口

        //创建

        //修改

        //删除

        //查询

        #endregion

        #region 自定义接口

        /// <summary>
        /// 根据限价管理单id查询表体的数据
        /// </summary>
        /// <param name="idallowlimitsale"></param>
        /// <returns></returns>
        IList FindTableByVendorInvPriceID(object idallowlimitsale);

        /// <summary>
        /// Takes the same object-typed header id as FindTableByVendorInvPriceID, but answers only
        /// whether any detail row exists.
        /// </summary>
        bool IsDetailExisted(object idallowlimitsale);
        #endregion
    }
}
