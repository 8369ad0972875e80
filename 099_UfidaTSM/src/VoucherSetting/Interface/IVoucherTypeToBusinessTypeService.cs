using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Core.Enum;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Services.Fcs.Interface;
using Ufida.T.EAP.Services.Interface;
using Ufida.T.SM.Domain;
using Ufida.T.SM.VoucherSetting.DTO;


namespace Ufida.T.SM.VoucherSetting.Interface
{
    /// <summary>
    /// 单据类型和业务类型间多对多的关系Service业务
    /// </summary>
    public interface IVoucherTypeToBusinessTypeService
    {
        /// <summary>
        /// 获取单据类型可用的业务类型
        /// </summary>
        /// <param name="codingType">单据类型Id</param>
        /// <returns>可用的业务类型</returns>
        IList<BusiTypeDTO> getAllAbledBusinessTypeByVoucher(string codingType);
        /// <summary>
        /// 按单据类型获取业务类型
        /// </summary>
        /// <param name="vouvherID">单据类型ID</param>
        /// <returns></returns>
        IList<BusiTypeDTO> getAllAbledBusinessTypeByVoucherId(object vouvherID);

        /// <summary>
        /// 根据条件字符串获取单据类型实体集合
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindList(string whereOql);
        /// <summary>
        /// 根据条件字符串获取单据类型实体集合
        /// </summary>
        /// <param name="selectedFields">查询字段</param>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindList(string selectedFields, string whereOql);
        /// <summary>
        /// 删除业务类型和单据类型之间的关系
        /// </summary>
        /// <param name="voucherTypeToBusinessTypeDTO">单据类型和业务类型关系</param>
        void Delete(VoucherTypeToBusinessTypeDTO voucherTypeToBusinessTypeDTO);
        /// <summary>
        /// 请仅在编码规则内存删除使用，根据单据类型编码和业务类型编码删除业务类型和单据类型之间的关系
        /// </summary>
        /// <param name="voucherType">单据类型编码</param>
        /// <param name="businessTypeID">业务类型编码</param>
        void DeleteBusinessTypeVoucherTypeRelation(string voucherType, object businessTypeID);
        /// <summary>
        /// 请仅在编码规则内存删除使用，根据单据类型编码和业务类型编码集合删除业务类型和单据类型之间的关系
        /// </summary>
        /// <param name="voucherType">单据类型编码</param>
        /// <param name="businessTypeIDs">业务类型编码集</param>
        void DeleteBusinessTypeVoucherTypeRelation(string voucherType, IList<object> businessTypeIDs);
        /// <summary>
        /// 设置业务类型和单据类型之间的关系是否有用
        /// </summary>
        /// <param name="voucherTypeID">单据类型编码</param>
        /// <param name="businessTypeID">业务类型</param>
        /// <param name="isDisabled">是否失效</param>
        void setVoucherBusinessTypeDisabled(object voucherTypeID, object businessTypeID, bool isDisabled);
        /// <summary>
        /// 设置业务类型和单据类型之间的关系是否有用
        /// </summary>
        /// <param name="voucherType">单据类型编码</param>
        /// <param name="businessTypeID">业务类型</param>
        /// <param name="isDisabled">是否失效</param>
        void setVoucherBusinessTypeDisabled(String voucherType, object businessTypeID, bool isDisabled);
    }
}
