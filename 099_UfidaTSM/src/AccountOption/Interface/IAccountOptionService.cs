using System;
using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.AccountInfo.DTO;

namespace Ufida.T.SM.AccountOption.Interface
{
    /// <summary>
    /// Many members here are overloads that differ only by parameter type, so a null argument can
    /// fail to compile. Update(null) is ambiguous between the AccInformationDTO,
    /// List&lt;AccInformationDTO&gt; and List&lt;AccInformationView&gt; forms, and
    /// ClearAccountInfoCache(null) is ambiguous between the string and List&lt;string&gt; forms.
    /// GetAccountInfoByName has a (dsName, infoName) form and a (name, minutes) form. A call with a
    /// single string selects the cached form with the 30-minute default. C# copies default argument
    /// values into the calling code, so changing that 30 only affects callers once they are
    /// rebuilt.
    /// </summary>
    public interface IAccountOptionService
    {
        /// <summary>
        /// 账套参数分组验证,主要为单位的要求，其他过程都不需要验证
        /// </summary>
        /// <param name="accInfoName"></param>
        /// <returns></returns>
        bool AccValidat(string accInfoName, bool isUnInstall);
        /// <summary>
        /// Same check without the isUnInstall flag, which the overload above takes explicitly.
        /// </summary>
        bool AccValidat(string accInfoName);
        bool AccValidatFunctionEnabled(string accInfoName);
        /// <summary>
        /// 更新账套参数
        /// </summary>
        /// <param name="accountInfoDTO">账套信息参数Dto</param>
        /// <returns></returns>
        bool UpdateAccInformation(AccInformationDTO accountInfoDTO);
        /// <summary>
        /// Unlike the single-argument form, this one names the data source and adds isUpdateEnable.
        /// </summary>
        bool UpdateAccInformation(string dsName,AccInformationDTO accountInfoDTO, bool isUpdateEnable);
        void Create(string dsName, AccInformationDTO accountInfoDTO);
        /// <summary>
        /// 账套参数统一修改方法
        /// </summary>
        /// <param name="accountInfoDTO"></param>
        /// <returns></returns>
        bool Update(AccInformationDTO accountInfoDTO);

        /// <summary>
        /// 账套参数统一修改方法
        /// </summary>
        /// <param name="lstAccDTO"></param>
        /// <returns></returns>
        bool Update(List<AccInformationDTO> lstAccDTO);

        /// <summary>
        /// 创建账套的时候保存账套参数，不需要权限控制
        /// </summary>
        /// <param name="accountInfoDTO"></param>
        /// <returns></returns>
        bool UpdateForCreateAccount(AccInformationDTO accountInfoDTO, string dataSource);
        /// <summary>
        /// The batch form takes no data source argument, unlike the single-DTO overload above.
        /// </summary>
        bool UpdateForCreateAccount(IList<AccInformationDTO> parameter1);
        /// <summary>
        /// 升级的时候保存账套参数，不需要权限控制
        /// </summary>
        /// <param name="accountInfoDTO"></param>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        bool UpdateForVersionUpgrade(AccInformationDTO accountInfoDTO, string dataSource);
        /// <summary>
        /// 将原始数据换成Hash编码
        /// </summary>
        /// <param name="originalText"></param>
        /// <returns></returns>
        string EncryptToHash(string originalText);
        /// <summary>
        /// 判断账套是否有重要账套权限
        /// </summary>
        /// <returns></returns>
        bool IsValidOfHPPassword(string passWord);
        ///判断账套是否有特别的权限
        bool IsPasswordValid(string optionName, string passWord);

        /// <summary>
        /// Returns object, so the caller casts the result to the Type it passed in. A wrong cast
        /// fails at run time, not at compile time.
        /// </summary>
        object GetAccValue(Type returnType, string subSysId, string name);

        /// <summary>
        /// Same lookup without the subsystem id.
        /// </summary>
        object GetAccValue(Type returnType, string name);
        /// <summary>
        /// 改变账套参数的可见性
        /// </summary>
        /// <param name="pAccType"></param>
        /// <param name="pVisible"></param>
        /// <param name="pChangeType">1指变化的原因是会计月未启用，2指是自助办版本</param>
        /// <returns></returns>
        bool ChangeAccVisible(string pAccType, bool pVisible, int pChangeType);
        /// <summary>
        /// 改变账套参数可用数据
        /// </summary>
        /// <param name="pAccType"></param>
        /// <param name="pEnable"></param>
        /// <param name="pChangeType">1指变化的原因是会计月未启用，2指是自助办版本</param>
        /// <returns></returns>
        bool ChangeAccEnable(string pAccType,bool pEnable,int pChangeType);
        /// <summary>
        /// 根据参数返回编码级次 R6
        /// </summary>
        /// <param name="level">编码级次</param>
        /// <returns></returns>
        int[] GetEncodeBylevel(int level);

        /// <summary>
        /// 清除账套参数缓存 R1 默认账套参数系统调用
        /// </summary>
        /// <param name="DataSource"></param>
        void ClearAccountInfoCache(string DataSource);
        /// <summary>
        /// 清除账套参数缓存 R5 SP1-V2
        /// </summary>
        /// <param name="DataSource"></param>
        /// <param name="AccDto"></param>
        void ClearAccountInfoCache(string DataSource, AccInformationDTO AccDto);
        AccInformationDTO GetAccountInfo(string code);
        AccInformationDTO GetAccountInfo(string subSysId, string name);
        IList<AccInformationDTO> GetAccountInfoList(string whereSql);
        /// <summary>
        /// No-argument form of the dsName overload below.
        /// </summary>
        IList<AccInformationDTO> GetAllOptionListForPost();
        /// <summary>
        /// 获得所有账套参数以供后续使用
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        IList<AccInformationDTO> GetAllOptionListForPost(string dsName);
        IList<AccInformationDTO> GetWarningInfoList();
        AccInformationDTO GetCurrentAccountInfo(string dataSource, string InfoId);


        /// <summary>
        /// 是否按单位分类 R5
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool IsClassByUnit(string name);
        /// <summary>
        /// 是否按产品分类 R5
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool IsClassByProduct(string name);

        /// <summary>
        /// Batch lookup of full DTOs by name in the given data source. GetAccountInfoValues returns
        /// only name/value pairs.
        /// </summary>
        List<AccInformationDTO> GetAccountInfosByName(string dsName, List<string> infoNames);

        /// <summary>
        /// Single-name counterpart of GetAccountInfosByName, with the data source passed in.
        /// </summary>
        AccInformationDTO GetAccountInfoByNameWithoutContext(string dsName, string infoName);

        /// <summary>
        /// 改为参数成批提供，减少与数据库的交互，但对于升级账套时，因为需要批量处理参数，因此建议还是保持
        /// 调用此方法去批量处理与数据库的交互
        /// 通过账套参数名称集*批量*获取账套参数特征值（敲过账，账期等）
        /// </summary>
        /// <param name="infoNames">账套参数名称集</param>
        /// <param name="dsName">默认账套数据源</param>
        /// <returns>返回名称和特征值的键值对</returns>
        Dictionary<string, string> GetAccountInfoValues(List<string> infoNames);
        /// <summary>
        /// This overload actually takes the dsName described above; the one above it uses only the
        /// name list.
        /// </summary>
        Dictionary<string, string> GetAccountInfoValues(string dsName, List<string> infoNames);
        /// <summary>
        /// 根据账套参数名称查询账套参数
        /// 提供此方法意图：避免在其他模块中参杂非必须代码，如使用构造函数获得此值
        /// 可提供的业务代码编写环境：View/Form/Action 
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        AccInformationDTO GetAccountInfoByName(string dsName, string infoName);

        /// <summary>
        /// 是否业务仓库合一 R2
        /// </summary>
        /// <returns></returns>        
        bool IsBusiUnionWarehouse(string subSysId, string name);

        /// <summary>
        /// 是否业务仓库分开 R2
        /// </summary>
        /// <returns></returns>
        bool IsBusiWarehouseApart(string subSysId, string name);

        /// <summary>
        /// 判断账套是否为需要审批 R5
        /// </summary>
        /// <param name="code"></param>
        /// <returns>true 需要审核，false不需要审核</returns>
        bool IsNeedAudit(string code);
        /// <summary>
        /// 判断子账套是否为需要审批 R5
        /// </summary>
        /// <param name="subSysid">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns>true 需要审核，false不需要审核</returns>
        bool IsNeedAudit(string subSysid, string name);

        /// <summary>
        /// 获取数量小数位数
        /// </summary>
        /// <returns></returns>
        int GetQuantityDecimalDigits(string name);

        /// <summary>
        /// 获取价格小数位数
        /// </summary>
        /// <returns></returns>
        int GetPriceDecimalDigits(string name);

        /// <summary>
        /// 获取发票小数位数
        /// </summary>
        /// <returns></returns>
        int GetInvoiceDecimalDigits(string name);

        /// <summary>
        /// 获取汇率小数位数
        /// </summary>
        /// <returns></returns>
        int GetExcRateDecimalDigits(string name);

        /// <summary>
        /// 获取换算率小数位数
        /// </summary>
        /// <returns></returns>
        int GetConRateDecimalDigits(string name);

        /// <summary>
        /// 是否多币种管理
        /// </summary>
        /// <returns></returns>
        bool IsMultiMoney(string name);

        /// <summary>
        /// 是否有保质期属性
        /// </summary>
        /// <returns></returns>
        bool IsHasProtectQualityPeriod(string name);

        /// <summary>
        /// 是否有委托加工管理
        /// </summary>
        /// <returns></returns>
        bool IsConsignMachining(string name);

        /// <summary>
        /// 是否启用批号管理
        /// </summary>
        /// <returns></returns>
        bool IsBatch(string name);

        /// <summary>
        /// 是否启用批次管理
        /// </summary>
        /// <returns></returns>
        bool IsCargoManagement(string name);

        /// <summary>
        /// 是否单规格
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool IsSingleMultiProduct(string name);

        #region 当前账套核销控制方式 (innerVoucher/outerVoucher) （1：出入库核销2：发票核销3：承运商发票核销）
        /// <summary>
        /// 当前账套核销控制方式 (innerVoucher/outerVoucher) （1：出入库核销2：发票核销3：承运商发票核销）
        /// </summary>
        VerificationMode GetVerificationMode(string subSysId, string name);
        #endregion

        #region 当前账套一物一价控制方式是否最高折扣价固定
        /// <summary>
        /// 当前账套一物一价控制方式是否最高折扣价固定
        /// </summary>
        bool IsHeightestInPriceControl(string subSysId, string name);
        #endregion

        #region 当前账套单据控制 (cControl)
        ControlMode GetControlMode(string subSysId, string name);
        #endregion

        #region 是否入库单据归属单位以及部门业务员
        /// <summary>
        /// 是否入库单据归属单位以及部门业务员
        /// </summary>
        bool IsBelongBillInStore(string subSysId, string name);
        /// <summary>
        /// 是否出库单据归属单位以及部门业务员
        /// </summary>
        bool IsBelongBillShipment(string subSysId, string name);
        /// <summary>
        /// 是否报价含税
        /// </summary>
        bool IsQuoteIncludeTax(string subSysId, string name);
        #endregion

        #region 是否销售环节设置产品最低价格控制
        /// <summary>
        /// 是否销售环节设置产品最低价格控制
        /// </summary>
        bool IsLowestPriceControl(string subSysId, string name);
        #endregion

        #region 当前账套授信控制范围
        /// <summary>
        /// 当前账套客户信用控制
        /// </summary>
        bool IsCustomerCreditControl(string subSysId, string name);
        /// <summary>
        /// 当前账套操作员授信控制
        /// </summary>
        bool IsOperatorCreditControl(string subSysId, string name);
        /// <summary>
        /// 当前账套授信控制范围
        /// </summary>
        ControlRange GetControlRange(string subSysId, string name);
        #endregion

        #region 批次按批号统一定价
        /// <summary>
        /// 批次按批号统一定价
        /// </summary>
        /// <returns>批次按批号统一定价</returns>
        bool IsBatchUnionPrice(string subSysId, string name);
        #endregion

        #region 库存取数控制方式是否按照最高低价策略
        /// <summary>
        /// 库存取数控制方式是否按照最高低价策略
        /// </summary>
        bool IsControlStoreByHeightLow(string subSysId, string name);
        #endregion

        #region 是否允许用料单归属销售
        /// <summary>
        /// 是否允许用料单归属销售
        /// </summary>
        bool IsAllowBelongDosageShipment(string subSysId, string name);
        #endregion

        #region 当前账套入库环节启用业务待处理
        /// <summary>
        /// 当前账套入库环节启用业务待处理
        /// </summary>
        bool IsStockInProcessing(string subSysId, string name);
        /// <summary>
        /// 当前账套生产环节启用业务待处理
        /// </summary>
        bool IsManufactureInProcessing(string subSysId, string name);
        /// <summary>
        /// 当前账套调拨环节启用业务待处理
        /// </summary>
        bool IsManoeuvreInProcessing(string subSysId, string name);
        /// <summary>
        /// 当前账套其它环节启用业务待处理
        /// </summary>
        bool IsOtherInProcessing(string subSysId, string name);
        #endregion

        #region 当前账套销售环节启用业务待处理
        /// <summary>
        /// 当前账套销售环节启用业务待处理
        /// </summary>
        bool IsSaleWaitProcessing(string subSysId, string name);

        #endregion
        #region 当前账套领用环节启用业务待处理
        /// <summary>
        /// 当前账套领用环节启用业务待处理
        /// </summary>
        bool IsMaterialWaitProcessing(string subSysId, string name);
        #endregion
        #region 当前账套调拨环节启用业务待处理
        /// <summary>
        /// 当前账套调拨环节启用业务待处理
        /// </summary>
        bool IsManoeuvreWaitProcessing(string subSysId, string name);
        #endregion
        #region 当前账套其它环节启用业务待处理
        /// <summary>
        /// 当前账套其它环节启用业务待处理
        /// </summary>
        bool IsOtherWaitProcessing(string subSysId, string name);
        #endregion
        #region 当前账套存货计价方式(InWayPrice／InWayPriceExceptWarehouse／InWayPriceExceptUnit／BestPrice)
        /// <summary>
        /// 当前账套存货计价方式(InWayPrice／InWayPriceExceptWarehouse／InWayPriceExceptUnit／BestPrice)
        /// </summary>
        PriceMode GetPriceMode(string subSysId, string name);
        #endregion
        #region 账套参数取值有效周期单位(以月为单位)
        /// <summary>
        /// 账套参数取值有效周期单位(以月为单位)
        /// </summary>
        int GetAccountValueCycleType();

        #endregion
        #region 账套参数取值有效周期长度
        /// <summary>
        ///  账套参数取值有效周期长度
        /// </summary>
        int GetAccountValueCycle();

        #endregion
        #region 缓存时间戳
        string GetPriceTimeTick();
        #endregion
        #region 当前账套暂估处理方式 (Redpurple: 入库蓝字，出库红冲)
        /// <summary>
        /// 当前账套暂估处理方式 (Redpurple: 入库蓝字，出库红冲)
        /// </summary>
        EstimateDisposeMode GetEstimateDisposeMode(string subSysId, string name);
        #endregion
        #region 当前账套入库成本
        /// <summary>
        /// 当前账套入库成本
        /// </summary>
        InStockCost GetInStockCost(string subSysId, string name);
        #endregion
        #region 当前账套区内出库成本
        /// <summary>
        /// 当前账套区内出库成本
        /// </summary>
        ZoneOutStockCost GetZoneOutStockCost(string subSysId, string name);
        #endregion
        #region 当前账套报销出库成本
        /// <summary>
        /// 当前账套报销出库成本
        /// </summary>
        RefundmentOutStockCost GetRefundmentOutStockCost(string subSysId, string name);
        #endregion

        #region 账套参数-新增修改删除-R6
        /// <summary>
        /// 账套参数-新增修改删除-R6
        /// </summary>
        /// <param name="accountDBName"></param>
        /// <param name="SysID"></param>
        /// <param name="ID"></param>
        /// <param name="Name"></param>
        /// <param name="Caption"></param>
        /// <param name="OptionType"></param>
        /// <param name="OptionValue"></param>
        /// <param name="OptionDefault"></param>
        /// <param name="OptionVisible"></param>
        /// <param name="OptionEnable"></param>
        void InsertOption(string accountDBName, string SysID, string ID, string Name, string Caption, string OptionType, string OptionValue, string OptionDefault, string OptionVisible, string OptionEnable);
        /// <summary>
        /// Deletes by SysID and Name, while the UpdateOption overload below keys on SysID and ID.
        /// The two members are not given the same identifier.
        /// </summary>
        void DeleteOption(string accountDBName, string SysID, string Name);

        /// <summary>
        /// 账套参数-新增修改删除-R6
        /// </summary>       
        /// <param name="SysID"></param>
        /// <param name="accountDBName"></param>
        /// <param name="ID"></param>
        /// <param name="OptionValue"></param>
        /// <param name="OptionVisible"></param>
        /// <param name="OptionEnable"></param>
        void UpdateOption(string accountDBName, string SysID, string ID, string OptionValue, string OptionVisible, string OptionEnable);

        /// <summary>
        /// 账套参数-新增修改删除-R6
        /// </summary>  
        /// <param name="accountDBName"></param>
        /// <param name="infoName"></param>
        /// <param name="OptionValue"></param>
        /// <param name="OptionVisible"></param>
        /// <param name="OptionEnable"></param>
        void UpdateOption(string accountDBName, string infoName, string OptionValue, string OptionVisible, string OptionEnable);

        /// <summary>
        /// 账套参数-新增修改删除-R6
        /// 同版本号的日常升级如果值修改，则需要用此更新方法（传入整个账套参数的DTO）
        /// </summary> 
        /// <param name="aiDto"></param>
        void UpdateOption(AccInformationDTO aiDto);
        /// <summary>
        /// Same as UpdateOption(aiDto), with the account name passed first.
        /// </summary>
        void UpdateOption(string AccountName, AccInformationDTO aiDto);

        /// <summary>
        /// 账套参数-新增修改删除-R6
        /// </summary>
        /// <param name="cSysID"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        Ufida.T.EAP.Data.UFTable GetOption(string cSysID, string Name);

        /// <summary>
        /// 账套参数-新增修改删除-R6
        /// </summary>
        /// <param name="accountDBName"></param>
        /// <param name="cSysID"></param>
        /// <param name="cName"></param>
        /// <returns></returns>
        Ufida.T.EAP.Data.UFTable GetOption(string accountDBName, string cSysID, string cName);

        /// <summary>
        /// 账套参数-新增修改删除-R6
        /// </summary>
        /// <param name="FunctionName"></param>
        /// <returns></returns>
        IList<string> GetSetName(IList<string> FunctionName);
        #endregion

        /// <summary>
        /// 账套参数初步设计 R6
        /// </summary>
        /// <param name="dataSource"></param>
        void DoAllAccOperator(string dataSource);

        /// <summary>
        /// 获取账套最小会计期间 R6
        /// </summary>
        /// <returns></returns>
        int GetMinEnablePeriod();

        /// <summary>
        /// 获取账套最大会计期间 R6
        /// </summary>
        /// <returns></returns>
        int GetMaxEnablePeriod();

        #region 作用编号_5 新增账套参数-R6
        /// <summary>
        /// 作用编号:5 新增账套参数-R6
        /// </summary>
        /// <param name="aiDto"></param>
        void InsertOption(AccInformationDTO aiDto);
        #endregion

        /// <summary>
        /// 获取账套启用套表 R6
        /// </summary>
        /// <returns></returns>
        Ufida.T.EAP.Data.UFTable GetFunctionEnable(string accountDBName);
        AccInformationDTO FindRow(string dsName, string InfoId);
        bool IsOnlyAssertOn();
        /// <summary>
        /// 获得公司税率查询-R7
        /// </summary>
        /// <returns></returns>
        AccInformationDTO GetCompanyTaxRate();
        /// <summary>
        /// 查询账套结转状态-R7
        /// </summary>
        /// <returns></returns>
        AccInformationDTO GetAccountCarryForwardState();
        /// <summary>
        /// This and the next two getters return the whole AccInformationDTO for one setting, not
        /// just its value.
        /// </summary>
        AccInformationDTO GetVersionNo();
        AccInformationDTO GetCompanyName();
        AccInformationDTO GetCompanyTel();
        bool IsUpgradeAccount();
        AccInformationDTO FindRowForAdmin(string dsName, string name);
        bool UpdateForAdmin(string dsName, AccInformationDTO accountInfoDto);
        /// <summary>
        /// These take the account explicitly as an AccountStruct, while
        /// CreateAndUpdateEnterpriseUniqueId below takes a data source name instead.
        /// </summary>
        string GetEnterpriseUniqueId(AccountStruct account);
        string GetEnterpriseDbUniqueId(AccountStruct account);
        bool IsShowSenderUseMobileReceive();
        void SynCache();
        List<DTO.AccountInfo.AccInfoJsExpression> GetAccInfoJsExpressions();
        /// <summary>
        /// Middleware is looked up by string key and returned as a delegate for the caller to
        /// invoke. Get and set use separate context types, so the two delegates are not
        /// interchangeable.
        /// </summary>
        Action<DTO.GetAccMiddlewareContext> GetMiddlewareInvork(string key);
        Action<DTO.SetAccMiddlewareContext> SetMiddlewareInvork(string key);

        /// <summary>
        /// Returns a result object, unlike Update(List&lt;AccInformationDTO&gt;), which returns
        /// bool. The list element type alone decides which one runs.
        /// </summary>
        DTO.AccountInfo.UpdateAccInfosResult Update(List<DTO.AccountInfo.AccInformationView> views);

        /// <summary>
        /// 基于缓存的账套参数调取逻辑，需要把账套参数名传入比FindRow方法逻辑需要的时间更久
        /// name    账套名
        /// minutes 账套参数缓存持续时间，默认30分钟。
        /// </summary>
        AccInformationDTO GetAccountInfoByName(string name, int minutes = 30);

        /// <summary>
        /// The two overloads differ only in whether the data source is named. Both take the filter
        /// as text.
        /// </summary>
        DataTable GetAccountFunctionSet(string whereSql);
        DataTable GetAccountFunctionSet(string dsName, string whereSql);

        /// <summary>
        /// 根据识别码获取DTO，用于全局过程带回DTO之后的反射取值
        /// 主要用于：账套参数
        /// </summary>
        /// <param name="IdList"></param>
        /// <returns></returns>
        System.Collections.IList GetDTOListFromSpec(List<string> IdList);
        /// <summary>
        /// 创建并更新企业唯一ID
        /// </summary>
        /// <returns></returns>
        string CreateAndUpdateEnterpriseUniqueId(string dsName);
        /// <summary>
        /// Clears only the named settings for dsName. ClearAccountInfoCache(List&lt;string&gt;)
        /// below takes no data source.
        /// </summary>
        void ClearAccInfoCacheForSelfProcess(string dsName, List<string> accinfos);
        void ClearAccountInfoCache(List<string> accinfos);
    }
}
