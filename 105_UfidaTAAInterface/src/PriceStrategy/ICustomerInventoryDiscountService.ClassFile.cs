using System.Collections.Generic;
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.AA.DTO.BaseInfo;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// ICustomerInventoryDiscountService 接口定义
	/// </summary>
    public interface ICustomerInventoryDiscountService : IEntityService<CustomerInventoryDiscountDTO>, IPrintCount<CustomerInventoryDiscountDTO>, IEntityFindService<CustomerInventoryDiscountDTO>
    {
        /// <summary>
        /// Reads the update settings used for customer discounts.
        /// </summary>
        CustomerDiscountUpdateParamsDTO GetPriceUpdateParams();

        /// <summary>
        /// A discount is identified by five keys together: customer, inventory class, partner
        /// class, brand and dimension, and all five must match.
        /// </summary>
        CustomerInventoryDiscountDTO FindCustomerInventoryDiscout(
            object idCustomer,
            object idInventoryClass,
            object IdPartnerClass,
            object corpBrand,
            object dimension);

        /// <summary>
        /// 创建客户存货类折扣价数据
        /// </summary>
        /// <param name="dto">保存数据</param>
        void CreateCustomerInventoryDiscout(CustomerInventoryDiscountDTO dto);

        /// <summary>
        /// 更新客户存货类折扣价
        /// </summary>
        /// <param name="dto">保存数据</param>
        void UpdateCustomerInventoryDiscout(CustomerInventoryDiscountDTO dto);

        /// <summary>
        /// 导入客户存货折扣价数据
        /// </summary>
        /// <param name="insertSql">插入数据sql语句</param>
        /// <returns>导入数据条数</returns>
        int ImportData(string insertSql);

        /// <summary>
        /// 获取客户存货折扣价从存货业务参照返回数据
        /// </summary>
        /// <param name="getDataSql">查询数据sql语句</param>
        /// <returns>客户存货折扣价从存货返回数据</returns>
        int GetCustomerInventoryData(string getDataSql);

        /// <summary>
        /// 获取客户存货折扣价从存货业务参照返回数据条数
        /// </summary>
        /// <param name="getDataSql">查询数据sql语句</param>
        /// <returns>客户存货折扣价从存货返回数据条数</returns>
        int GetCustomerInventoryDataCount(string getDataSql);

        /// <summary>
        /// 判断客户存货类折扣价是否与客户折扣价维度互斥
        /// </summary>
        /// <returns>布尔值</returns>
        bool IsMutualDimension(int currentDimension);
        /// <summary>
        /// 折扣价维度修改
        /// </summary>
        /// <param name="typeValue">是否互斥</param>
        void ModifyDimension(int typeValue);

        /// <summary>
        /// 获取B2B及客户折扣价中使用的往来单位ID
        /// </summary>
        /// <returns></returns>
        List<int> GetPartnerIDUsedInB2BandCustomerDiscount();

        /// <summary>
        /// 根据ID获取折扣价
        /// </summary>
        /// <param name="partnerID"></param>
        /// <returns></returns>
        List<CustomerInventoryDiscountAndBasePriceDTO> GetDiscountPriceByPartnerID(int partnerID);
    }
}
