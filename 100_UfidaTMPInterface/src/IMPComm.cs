using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.MP.DTO;
using Ufida.T.AA.DTO;


namespace Ufida.T.MP.Interface
{
    using DTO = Ufida.T.EAP.Domains.DTO;

	/// <summary>
	/// 供应链公共接口
	/// </summary>
	public interface IMPComm
	{
        
        /// <summary>
		/// 对单据日期进行校验
		/// </summary>
        /// <param name="dto">供应链单据DTO</param>
        void CheckVoucherDate(DTO dto);

		/// <summary>
		/// 获取本位币基本信息
		/// </summary>
		/// <returns>返回本位币信息</returns>
		CurrencyDTO GetNative();

        /// <summary>
		/// 获取本位币汇率
		/// </summary>
        /// <param name="idCurrency">币种SID</param>
		/// <returns></returns>
        decimal? GetExchangeRate(Object idCurrency);

        /// <summary>
        /// 获取业务类型
        /// </summary>
        /// <param name="idbusinessType">业务类型ID</param>
        /// <returns>返回业务类型DTO</returns>
        BusiTypeDTO GetBusiType(Object idbusinessType);

        /// <summary>
        /// 获取业务类型
        /// </summary>
        /// <param name="code">业务类型编码</param>
        /// <returns>返回业务类型DTO</returns>
        BusiTypeDTO GetBusiTypeExt(string code);

        /// <summary>
        /// 获取单据类型
        /// </summary>
        /// <param name="idvoucherType">单据类型ID</param>
        /// <returns>返回单据类型DTO</returns>
        VoucherTypeDTO GetVoucherType(Object idvoucherType);

        /// <summary>
        /// 获取单据类型
        /// </summary>
        /// <param name="code">类型编码</param>
        /// <returns>返回单据类型DTO</returns>
        VoucherTypeDTO GetVoucherTypeExt(string code);

		/// <summary>
		/// 金额格式化
		/// </summary>
		/// <param name="value">被格式化的值</param>
		/// <returns>返回被格式化的值</returns>
		decimal? FormatAmount(decimal? value);

		/// <summary>
		/// 指定位格式化
		/// </summary>
		/// <param name="value">被格式化的值</param>
		/// <param name="digits">保留位数</param>
		/// <returns>返回被格式化的值</returns>
		decimal? FormatDecimal(decimal? value, int digits);

		/// <summary>
		/// 数量格式化
		/// </summary>
		/// <param name="value">被格式化的值</param>
		/// <returns>返回被格式化的值</returns>
		decimal? FormatQuantity(decimal? value);

		/// <summary>
		/// 单价格式化
		/// </summary>
		/// <param name="value">被格式化的值</param>
		/// <returns>返回被格式化的值</returns>
		decimal? FormatPrice(decimal? value);

		/// <summary>
		/// 开票价格式化
		/// </summary>
		/// <param name="value">被格式化的值</param>
		/// <returns>返回被格式化的值</returns>
		decimal? FormatInvoicePrice(decimal? value);

		/// <summary>
		/// 汇率格式化
		/// </summary>
		/// <param name="value">被格式化的值</param>
		/// <returns>返回被格式化的值</returns>
		decimal? FormatExchangeRate(decimal? value);
        
		/// <summary>
		/// 换算率格式化
		/// </summary>
		/// <param name="value">被格式化的值</param>
		/// <returns>返回被格式化的值</returns>
		decimal? FormatEquationFactor(decimal? value);

		/// <summary>
		/// 两个加数相加后的合格式化
		/// </summary>
		/// <param name="value1">加数1</param>
		/// <param name="value2">加数2</param>
		/// <returns>被格式化的和</returns>
		decimal? AddFormat2(decimal? value1, decimal? value2);

		/// <summary>
		/// 三个加数相加后的合格式化
		/// </summary>
		/// <param name="value1">加数1</param>
		/// <param name="value2">加数2</param>
		/// <param name="value3">加数3</param>
		/// <returns>被格式化的和</returns>
		decimal? AddFormat3(decimal? value1, decimal? value2, decimal? value3);

		/// <summary>
        /// 生成单据编号
		/// </summary>
        /// <param name="voucherCode">单据编号</param>
        /// <param name="dto">供应链单据DTO</param>
        void SetVoucherCode(string voucherCode, DTO dto);
        
		/// <summary>
		/// 计量数量组合
		/// </summary>
		/// <param name="dtoName">DTO名称</param>
		/// <param name="quantityOql">主数量</param>
		/// <param name="quantity2Oql">辅数量</param>
		/// <returns></returns>
		string GetQuantityOql(string dtoName, string quantityOql, string quantity2Oql);

        /// <summary>
        /// 同步参照属性
        /// </summary>
        /// <param name="newDto">新供应链单据DTO</param>
        /// <param name="oldDto">老供应链单据DTO</param>
        void SyncReferenceProperty(DTO newDto, DTO oldDto);

        /// <summary>
        /// 批量同步参照属性
        /// </summary>
        /// <param name="dtoList">供应链单据详细表DTO列表</param>
        /// <param name="syncReferencedDTO">要同步的属性对应的DTO</param>
        /// <param name="idFieldNameString">外键名</param>
        /// <param name="propertyNameString">要同步的属性名称</param>
        /// <param name="selectField">查询列名</param>
        void SyncReferenceProperty(IList<DTO> dtoList, DTO syncReferencedDTO, string idFieldNameString, string propertyNameString, string selectField);
        
        /// <summary>
        /// 让两个DTO名称相同的属性相等
        /// </summary>
        /// <param name="sourceDto">源属性</param>
        /// <param name="destinationDto">目的属性</param>
        /// <param name="propertyName">属性名</param>
        void DTOEvaluate(DTO sourceDto, DTO destinationDto, string propertyName);

        /// <summary>
        /// 让两个DTO名称相同的属性相等
        /// </summary>
        /// <param name="sourceDto">源属性</param>
        /// <param name="destinationDto">目的属性</param>
        /// <param name="propertyNames">属性名[]</param>
        void DTOEvaluate(DTO sourceDto, DTO destinationDto, List<string> propertyNames);

        /// <summary>
        /// 让两个DTO名称相同的属性相等
        /// </summary>
        /// <param name="sourceDto">源属性</param>
        /// <param name="destinationDto">目的属性</param>
        /// <param name="propertyNames">属性名[]</param>
        void DTOEvaluate(DTO sourceDto, DTO destinationDto, IDictionary<string, string> propertyNames);

        /// <summary>
        /// 取得一个对象实例
        /// </summary>
        /// <param name="dto">对象类型</param>
        /// <returns>一个对象实例</returns>
        DTO GetInstance(DTO dto);

        /// <summary>
		/// 取得当前会计期最后一天，已经年月(fixed)格式化
		/// </summary>
		/// <param name="bussinessDate">业务日期</param>
		/// <returns>返回格式化日期</returns>
        DateTime GetCurrentVoucherLastDate(DateTime bussinessDate);

        /// <summary>
        /// ID分批，Id列表转成列表，存于ArrayList
        /// </summary>
        /// <param name="Ids">ID的列表</param>
        /// <param name="count">每批的个数</param>
        /// <returns>ID列表的分批列表/数组</returns>
        IList<string> GetIdSqlList(IList<Object> Ids, int count);

        /// <summary>
        /// 按照顺序从集合中获取对象列表
        /// </summary>
        /// <param name="listIDs">存放对象主键的集合</param>
        /// <param name="listDTOs">存放对象的集合</param>
        /// <returns></returns>
        IList GetOrderlyDTOList(IList<Object> listIDs, IList listDTOs);

        /// <summary>
        /// 对单据详细表集合进行检查并设置一些属性
        /// </summary>
        /// <typeparam name="T">DTO类型</typeparam>
        /// <param name="detailList">单据详细表集合</param>
        void DetailProperty<T>(IList<T> detailList) where T : DTO;

        /// <summary>
        /// 获取库存单位类型
        /// </summary>
        /// <param name="unitDTO">计量单位</param>
        /// <returns>枚举类型</returns>
        UnitType GetInventoryUnitType(UnitDTO unitDTO);

        /// <summary>
        /// 根据职员获取部门DTO
        /// </summary>
        /// <param name="personID">职员ID</param>
        /// <returns>部门DTO</returns>
        DepartmentDTO GetDepartmentFromPerson(Object personID);

        /// <summary>
        /// 将字符型,数据为key:value(每对以逗号隔开)转换成字典类型
        /// </summary>
        /// <param name="seqData">序列化数据</param>
        /// <returns>字典类型的数据</returns>
        Dictionary<object, decimal> ConvertToDictionarByJson(string seqData);

        /// <summary>
        /// 根据计量单位组id获取辅助计量单位
        /// </summary>
        /// <param name="idUnitGroup">计量单位组id</param>
        /// <returns>计量单位组dto</returns>
        UnitDTO GetSubUnit(Object idUnitGroup);

        /// <summary>
        /// 根据计量单位组id获取辅助计量单位
        /// </summary>
        /// <param name="idUnitGroups">计量单位组id列表</param>
        /// <returns>根据计量单位组id(键)获取辅助计量单位列表</returns>
        Dictionary<string, UnitDTO> GetSubUnits(IList<Object> idUnitGroups);

        /// <summary>
        /// 根据计量单位组id获取主计量单位
        /// </summary>
        /// <param name="idUnitGroup">计量单位组id</param>
        /// <returns>计量单位组dto</returns>
        UnitDTO GetMainUnit(Object idUnitGroup);

        /// <summary>
        /// 获取采购价格策略
        /// 根据供应商主键，存货主键，
        /// 获取最后一次采购价格，折扣，未税单价，含税单价，价格来源
        /// </summary>
        /// <param name="idpartner">供应商主键</param>
        /// <param name="idinventory">存货主键</param>
        /// <param name="idunit">基本计量单位Id</param>
        /// <param name="inventoryCount">存货数量</param>
        /// <param name="lastPrice">最后一次采购价格</param>
        /// <param name="discount">折扣</param>
        /// <param name="unitPrice">未税单价</param>
        /// <param name="unitTaxPrice">含税单价</param>
        /// <param name="sourceType">来源类型</param>
        /// <returns></returns>
        bool GetPurchasePriceStrategy(Object idpartner, Object idinventory,
            Object idunit, decimal? inventoryCount, Object cgdate, out decimal? lastPrice, out decimal? discount,
            out decimal? unitPrice, out decimal? unitTaxPrice, out string sourceType);

        /// <summary>
        /// 根据传入价格策略DTO，获取采购价格策略
        /// 根据供应商主键，存货主键，
        /// 获取最后一次采购价格，折扣，未税单价，含税单价，价格来源
        /// </summary>
        /// <param name="strategy">价格策略DTO</param>
        /// <param name="idpartner">供应商主键</param>
        /// <param name="idinventory">存货主键</param>
        /// <param name="idunit">基本计量单位Id</param>
        /// <param name="inventoryCount">存货数量</param>
        /// <param name="lastPrice">最后一次采购价格</param>
        /// <param name="discount">折扣</param>
        /// <param name="unitPrice">未税单价</param>
        /// <param name="unitTaxPrice">含税单价</param>
        /// <param name="sourceType">来源类型</param>
        /// <returns></returns>
        bool GetPurchasePriceStrategy(PriceStrategyDTO strategy, Object idpartner, Object idinventory,
            Object idunit, decimal? inventoryCount, Object cgdate, out decimal? lastPrice, out decimal? discount,
            out decimal? unitPrice, out decimal? unitTaxPrice, out string sourceType);

        /// <summary>
        /// 获取字段名 优先级为 自定义配置>布局方案配置
        /// 通过 键 获取DTO名称和属性名称，再认过优先级获取字段名
        /// </summary>
        /// <param name="voucherName">表头名称</param>
        /// <param name="detailsName">表体名称</param>
        /// <returns>字段名</returns>
        string GetSelectField(string voucherName, string detailsName);

        /// <summary>
        /// 获取字段名 优先级为 自定义配置>布局方案配置
        /// 通过 DTO名称和属性名称 获取DTO名称和属性名称，再认过优先级获取字段名
        /// </summary>
        /// <param name="key">DTO的类型名称和属性名称</param>
        /// <param name="dtoName">DTO的类型名称</param>
        /// <param name="propertyName">字段DTO属性的名称</param>
        /// <returns>字段名</returns>
        string GetSelectField(string key, string dtoName, string propertyName);


        /// <summary>
        /// 获取字段名 优先级为 自定义配置>布局方案配置 
        /// 名称必须为输入查询字段中的输入字段如 "BillNo as billno,docd as docd,Assistant.Code as AssistantCode" 结果是 BillNo.docd.AssistantCode
        /// </summary>
        /// <param name="key">DTO的类型名称.属性名称</param>
        /// <returns>字段名</returns>
        string GetSelectField(string key);

        /// <summary>
        /// 查询存货
        /// </summary>
        /// <param name="selectFieldOql">查询OQL，多个字段逗号相隔</param>
        /// <param name="whereOql">条件OQL</param>
        /// <returns></returns>
        IList FindInventoryList(string selectFieldOql, string whereOql);

        /// <summary>
        /// 取得已经填写的特殊字段
        /// </summary>
        /// <returns></returns>
        List<string> GetUsedFreeItems();

        /// <summary>
        /// 公共加载参照属性的方法
        /// </summary>
        /// <param name="sendDTOList"></param>
        /// <param name="dicBaseRefSelectFields"></param>
        void SyncReferenceProperties(List<ParameterDTOByMP> sendDTOList, Dictionary<string, string> dicBaseRefSelectFields);

        /// <summary>
        /// 公共加载参照属性的方法
        /// </summary>
        /// <param name="sendDTOList"></param>
        /// <param name="dicBaseRefSelectFields"></param>
        void SyncReferenceProperties(List<ParameterDTOByMaterial> sendDTOList, Dictionary<string, string> dicBaseRefSelectFields);

        /// <summary>
        /// 公共加载参照属性的方法
        /// </summary>
        /// <param name="detailDTOList"></param>
        /// <param name="dicBaseRefSelectFields"></param>
        void SyncReferencePropertiesCommon<T>(IList<T> detailDTOList, Dictionary<string, string> dicBaseRefSelectFields) where T : DTO;

        /// <summary>
        /// 根据DTO集合中的存货，获取所有条形码并附加到存货对象中
        /// </summary>
        /// <param name="inventoryList">存货List</param>
        void FindInventoryBarCodeList(IList<DTO> inventoryList);

        /// <summary>
        /// 根据DTO集合中的存货，获取所有存货档案中的单价并附加到存货对象中
        /// </summary>
        /// <param name="inventoryList">存货List</param>
        void FindInventoryUnitPriceList(IList<DTO> inventoryList);

        /// <summary>
        /// 根据存货获取物料清单并判断必录特殊字段，获取最近使用的物料清单
        /// </summary>
        /// <param name="inventoryDTO">存货</param>
        /// <param name="detailDTO">存货对应的分录</param>
        /// <returns>物料清单</returns>
        BOMDTO GetBomByInventoryAndMustInputFreeitem(InventoryDTO inventoryDTO, DTO detailDTO);

        /// <param name="beReplacedPartner"></param>
        /// <param name="remainedPartner"></param>
        void ReplacePartners(PartnerDTO beReplacedPartner, PartnerDTO remainedPartner);

        /// <summary>
        /// 取得存货的可用量
        /// </summary>
        /// <param name="dto"></param>
        void GetAvailableExistingQuantity(DTO dto);

        /// <summary>
        /// 同步相关Dto对象的属性值
        /// </summary>
        /// <param name="dto">目标Dto对象</param>
        void SyncDtoProperties(DTO dto);

        /// <summary>
        /// 按id同步相关Dto对象的属性值
        /// </summary>
        /// <param name="dto">目标Dto对象</param>
        void SyncDtoPropertiesByCode(DTO dto);

        /// <summary>
        /// 同步相关Dto对象的属性值
        /// </summary>
        /// <param name="dto">目标Dto对象</param>
        /// <param name="sourceDto">源Dto对象</param>
        void SyncSameDTOValue(DTO dto, DTO sourceDto);

        /// <summary>
        /// 从数据库中查询单条记录，并转换为dto
        /// </summary>
        /// <param name="dto">DTO对象</param>
        /// <returns>DTO对象</returns>
        DTO GetDtoByID(DTO dto);

        /// <summary>
        /// 从数据库中查询单条记录，并转换为dto
        /// </summary>
        /// <param name="dto">DTO对象</param>
        /// <param name="selectOql">selectOql语句</param>
        /// <param name="where">where语句</param>
        /// <returns>DTO对象</returns>
        DTO GetDto(DTO dto, string selectOql, string where);

        /// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="cmdText">cmdText</param>
        void ExecuteNonQuery(string cmdText);

        /// <summary>
        /// 查询对应dto的table
        /// </summary>
        /// <param name="dto">dto</param>
        /// <param name="fields">select字段</param>
        /// <param name="whereOql">条件</param>
        /// <returns></returns>
        UFTable FindTable(DTO dto, string fields, string whereOql);

        //检查物料类型是生产类业务类型生产订单或计划单时,关联的批号,当该批号(不为空)+物料在物料主档的生产批号管理状态 =否 不允许保存    
        /// <param name="dto"></param>
        /// <returns></returns>
        string CheckProduceBatch(ManufactureOrderDTO dto);

        /// <summary>
        /// 完成状态
        /// </summary>
        /// <param name="changeType">发生变动的类型（采购订单，销售订单变动的类型）</param>
        /// <param name="Q1">数量</param>
        /// <param name="Q2">累积入库、出库数量</param>
        /// <param name="T1">金额</param>
        /// <param name="T2">累积入库、出库金额</param>
        /// <returns></returns>
        bool FinishState(EnumItem changeType, decimal Q1, decimal Q2, decimal T1, decimal T2);

        /// <summary>
        /// The implementation reports a failed date check between source and current voucher using
        /// errorCode, and the detail name picks which rows are checked.
        /// </summary>
        void CheckSourceVoucherDate(DTO sourceType, DTO currentDTO, string detailName
            , string sourceVoucher, string errorCode, string sourceVoucherTypeCode);
	}
}
