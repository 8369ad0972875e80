using System;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Data;
using System.Data;

namespace Ufida.T.EAP.CommonInterface.SystemManagement
{
    public interface AccountInfo
    {
        
        /// <summary>
        /// This overload is keyed by code alone. The overload below takes a subsystem code and a
        /// name, so the same string means different things depending on which one is called.
        /// </summary>
        AccountInfoDTO GetAccountInfo(string code);
        /// <summary>
        /// 获取账套类信息 R5
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">特征名称</param>
        /// <returns></returns>
        AccountInfoDTO GetAccountInfo(string subSysId, string name);
        bool Update(AccountInfoDTO accountInfoDto);

        /// <summary>
        /// 根据业务日期判断所属会计年度 R1
        /// </summary>
        /// <param name="dateTime">业务日期</param>
        /// <returns>所属会计年度,没有找到返回0</returns> 
        int GetYear(DateTime dateTime);

        /// <summary>
        /// 根据业务日期判断对应会计月 R1
        /// </summary>
        /// <param name="dateTime">业务日期</param>
        /// <returns>所属会计月,没有找到返回0</returns>
        int GetPeriod(DateTime dateTime);

        /// <summary>
        /// 根据业务日期判断对应会计年度和会计月 R1
        /// </summary>
        /// <param name="dateTime">业务日期</param>
        /// <param name="year">会计年度</param>
        /// <param name="period">会计期间</param>
        /// <returns>-1，日期超出范围，0：找到， 1：节假日</returns>
        int GetYearPeriod(DateTime dateTime, ref int year, ref int period);

        /// <summary>
        /// 根据业务日期判断对应会计年度、节假日 R2
        /// </summary>
        /// <param name="dateTime">业务日期</param>
        /// <param name="currentYear">当年</param>
        /// <returns>-1:日期超出范围；0:判断顺利；1:是节假日</returns>
        int GetYear(DateTime dateTime, ref int currentYear);

        /// <summary>
        /// 根据业务日期判断对应会计月、节假日 R2
        /// </summary>
        /// <param name="dateTime">业务日期</param>
        /// <param name="currentPeriod">当月</param>
        /// <returns>-1:日期超出范围；0:判断顺利；1:是节假日</returns> 
        int GetPeriod(DateTime dateTime, ref int currentPeriod);

        /// <summary>
        /// 是否按单位分类 R5
        /// </summary>
        /// <returns></returns>        
        bool IsClassByUnit(string name);
        /// <summary>
        /// 是否按产品分类 R5
        /// </summary>
        /// <returns></returns>
        bool IsClassByProduct(string name);
        /// <summary>
        /// 是否业务仓库合一 R5
        /// </summary>
        /// <returns></returns>        
        bool IsBusiUnionWarehouse(string subSysId, string name);
        /// <summary>
        /// 是否按仓库分开 R5
        /// </summary>
        /// <returns></returns>
        bool IsBusiWarehouseApart(string subSysId, string name);
        /// <summary>
        /// 判断父账套账类信息是否为需要审批 R5
        /// </summary>
        /// <param name="code"></param>
        /// <returns>true 需要审核，false不需要审核</returns>
        bool IsNeedAudit(string code);
        /// <summary>
        /// 判断账套是否为需要审批 R5
        /// </summary>
        /// <param name="subSysid">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns>true 需要审核，false不需要审核</returns>
        bool IsNeedAudit(string subSysid, string name);
        /// <summary>
        /// 获取数量小数位数 R1
        /// </summary>
        /// <returns></returns>
        int GetQuantityDecimalDigits(string name);
        /// <summary>
        /// 获取价格小数位数 R1
        /// </summary>
        /// <returns></returns>
        int GetPriceDecimalDigits(string name);
        /// <summary>
        /// 获取发票小数位数 R1
        /// </summary>
        /// <returns></returns>
        int GetInvoiceDecimalDigits(string name);
        /// <summary>
        /// 获取汇率小数位数 R1
        /// </summary>
        /// <returns></returns>
        int GetExcRateDecimalDigits(string name);
        /// <summary>
        /// 获取换算率小数位数 R1
        /// </summary>
        /// <returns></returns>
        int GetConRateDecimalDigits(string name);
        /// <summary>
        /// 是否多币种管理 R1
        /// </summary>
        /// <returns></returns>
        bool IsMultiMoney(string name);
        /// <summary>
        /// 是否有保质期属性 R1
        /// </summary>
        /// <returns></returns>
        bool IsHasProtectQualityPeriod(string name);
        /// <summary>
        /// 是否委托加工管理 R1
        /// </summary>
        /// <returns></returns>
        bool IsConsignMachining(string name);
        /// <summary>
        /// 是否启用批号管理 R1
        /// </summary>
        /// <returns></returns>
        bool IsBatch(string name);
        /// <summary>
        /// 是否启用批次管理 创新特性 R1.5
        /// </summary>
        /// <returns></returns>
        bool IsCargoManagement(string name);
        /// <summary>
        /// 是否单规格
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool IsSingleMultiProduct(string name);

        #region 当前账套核销控制方式 (innerVoucher/outerVoucher) （1：出入库核销2：发票核销3：承运商发票核销） R6
        /// <summary>
        /// 当前账套核销控制方式 (innerVoucher/outerVoucher) （1：出入库核销2：发票核销3：承运商发票核销） R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        VerificationMode GetVerificationMode(string subSysId, string name);
        #endregion

        #region 当前账套一物一价控制方式是否最高折扣价固定 R6
        /// <summary>
        /// 当前账套一物一价控制方式是否最高折扣价固定 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsHeightestInPriceControl(string subSysId, string name);

        #endregion

        #region 当前账套单据控制 (cControl) R6
        /// <summary>
        /// 当前账套单据控制 (cControl) R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        ControlMode GetControlMode(string subSysId, string name);
        #endregion

        #region 是否入库单据归属单位以及部门业务员 R6
        /// <summary>
        /// 是否入库单据归属单位以及部门业务员 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsBelongBillInStore(string subSysId, string name);
        /// <summary>
        /// 是否出库单据归属单位以及部门业务员 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsBelongBillShipment(string subSysId, string name);
        /// <summary>
        /// 是否报价含税 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsQuoteIncludeTax(string subSysId, string name);
        #endregion

        #region 是否销售环节设置产品最低价格控制 R6
        /// <summary>
        /// 是否销售环节设置产品最低价格控制 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsLowestPriceControl(string subSysId, string name);
        #endregion

        #region 当前账套授信控制范围 R6
        /// <summary>
        /// 当前账套客户信用控制 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsCustomerCreditControl(string subSysId, string name);
        /// <summary>
        /// 当前账套操作员授信控制 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsOperatorCreditControl(string subSysId, string name);
        /// <summary>
        /// 当前账套授信控制范围 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        ControlRange GetControlRange(string subSysId, string name);
        #endregion

        #region 批次按批号统一定价 R6
        /// <summary>
        /// 批次按批号统一定价 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns>批次按批号统一定价</returns>
        bool IsBatchUnionPrice(string subSysId, string name);
        #endregion

        #region 库存取数控制方式是否按照最高低价策略 R6
        /// <summary>
        /// 库存取数控制方式是否按照最高低价策略 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsControlStoreByHeightLow(string subSysId, string name);
        #endregion

        #region 是否允许用料单归属销售 R6
        /// <summary>
        /// 是否允许用料单归属销售 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsAllowBelongDosageShipment(string subSysId, string name);
        #endregion

        #region 当前账套入库环节启用业务待处理 R6
        /// <summary>
        /// 当前账套入库环节启用业务待处理 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsStockInProcessing(string subSysId, string name);
        /// <summary>
        /// 当前账套生产环节启用业务待处理 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsManufactureInProcessing(string subSysId, string name);
        /// <summary>
        /// 当前账套调拨环节启用业务待处理 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsManoeuvreInProcessing(string subSysId, string name);
        /// <summary>
        /// 当前账套其它环节启用业务待处理 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsOtherInProcessing(string subSysId, string name);
        #endregion

        #region 当前账套销售环节启用业务待处理 R6
        /// <summary>
        /// 当前账套销售环节启用业务待处理 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsSaleWaitProcessing(string subSysId, string name);

        #endregion
        #region 当前账套领用环节启用业务待处理 R6
        /// <summary>
        /// 当前账套领用环节启用业务待处理 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsMaterialWaitProcessing(string subSysId, string name);
        #endregion
        #region 当前账套调拨环节启用业务待处理 R6
        /// <summary>
        /// 当前账套调拨环节启用业务待处理 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsManoeuvreWaitProcessing(string subSysId, string name);
        #endregion
        #region 当前账套其它环节启用业务待处理 R6
        /// <summary>
        /// 当前账套其它环节启用业务待处理 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        bool IsOtherWaitProcessing(string subSysId, string name);
        #endregion
        #region 当前账套存货计价方式(InWayPrice／InWayPriceExceptWarehouse／InWayPriceExceptUnit／BestPrice) R6
        /// <summary>
        /// 当前账套存货计价方式(InWayPrice／InWayPriceExceptWarehouse／InWayPriceExceptUnit／BestPrice) R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        PriceMode GetPriceMode(string subSysId, string name);
        #endregion

        #region 当前账套暂估处理方式 (Redpurple: 入库蓝字，出库红冲) R6
        /// <summary>
        /// 当前账套暂估处理方式 (Redpurple: 入库蓝字，出库红冲) R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        EstimateDisposeMode GetEstimateDisposeMode(string subSysId, string name);
        #endregion
        #region 当前账套入库成本 R6
        /// <summary>
        /// 当前账套入库成本 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        InStockCost GetInStockCost(string subSysId, string name);
        #endregion
        #region 当前账套区内出库成本 R6
        /// <summary>
        /// 当前账套区内出库成本 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        ZoneOutStockCost GetZoneOutStockCost(string subSysId, string name);
        #endregion
        #region 当前账套报销出库成本 R6
        /// <summary>
        /// 当前账套报销出库成本 R6
        /// </summary>
        /// <param name="subSysId">子系统code</param>
        /// <param name="name">账类名称</param>
        /// <returns></returns>
        RefundmentOutStockCost GetRefundmentOutStockCost(string subSysId, string name);
        #endregion
        /// <summary>
        /// Returns a System.Data.DataTable, while the period queries that follow return UFTable.
        /// Those queries share the name GetPeriodInfo and are told apart only by parameter types:
        /// int year, string accountCode, object accountID, (int, int, ref) and (string, string). A
        /// single string argument binds to the accountCode overload, so reaching the object
        /// overload with a string needs an explicit cast to object. A literal number binds to the
        /// year overload. Changing any of these parameter types can silently move existing callers
        /// to a different overload.
        /// </summary>
        DataTable GetYears();

        #region 将会计月表中的月结tag置为1 R6
        /// <summary>
        /// 将会计月表中的月结tag置为1 R6
        /// </summary>
        /// <param name="periodDTO">会计月DTO</param>
        /// <returns></returns>
        bool UpdateTerminalTag(PeriodDTO periodDTO);
        #endregion

        #region 获得最近的已月结的会计月DTO R6
        /// <summary>
        /// 获得最近的已月结的会计月DTO R6
        /// </summary>      
        /// <returns>最近的已月结的会计月DTO</returns>
        PeriodDTO GetLatestTerminalProcessedPeriod();
        #endregion
        #region 获得未月结的会计月DTO R6
        /// <summary>
        /// 获得未月结的会计月DTO R6
        /// </summary>      
        /// <returns>第一个未月结的会计月DTO</returns>
        PeriodDTO GetFirstNoTerminalProcessedPeriod();
        #endregion

        #region 根据业务日期查询对应会计月 R6
        /// <summary>
        /// 根据业务日期查询对应会计月 R6
        /// </summary>
        /// <param name="dateTime">业务日期</param>
        /// <param name="periodDto">传入会计月DTO</param>
        /// <returns>-1：日期超出范围，0：找到，1：节假日</returns>
        int GetPeriodInfo(DateTime dateTime, ref PeriodDTO periodDto);
        #endregion
        #region 根据会计年和会计期间查询对应会计月 R1
        /// <summary>
        /// 根据会计年和会计期间查询对应会计月 R1
        /// </summary>
        /// <param name="year">会计年</param>
        /// <param name="period">会计期间</param>
        /// <param name="periodDto">传入会计月DTO</param>
        /// <returns>-1：日期超出范围，0：找到，1：节假日</returns>
        int GetPeriodInfo(int year, int period, ref PeriodDTO periodDto);

        #endregion

        #region 求某一年的会计年的所有期间 R6
        /// <summary>
        /// 求某一年的会计年的所有期间 R6
        /// </summary>
        /// <param name="year">会计年</param>
        /// <returns>某一年的会计年的所有期间表</returns>
        UFTable GetPeriodInfo(int year);
        #endregion

        #region 根据起始会计年查找起始期间信息 R6
        /// <summary>
        /// 根据起始会计年查找起始期间信息 R6
        /// </summary>
        /// <returns>起始期间</returns>
        PeriodDTO GetFirstPeriodInfo();
        #endregion

        #region 账期是否终结 R6
        /// <summary>
        /// 账期是否终结（不抛出异常） R6
        /// </summary>
        /// <param name="dateTime">业务日期</param>
        /// <param name="isTerminal">传入“是否终结”引用</param>     
        /// <returns>-1：日期超出范围，0：找到</returns>
        int IsTerminalProcess(DateTime dateTime, ref bool isTerminal);
        #endregion

        #region 获取账套所有会计年 根据能查询到的最小和最大的会计年 R6
        /// <summary>
        /// 获取账套所有会计年 根据能查询到的最小和最大的会计年 R6
        /// </summary>
        /// <param name="accountCode">账套code</param>
        /// <returns></returns>
        UFTable GetPeriodInfo(string accountCode);
        #endregion

        #region 获取账套所有会计年 根据能查询到的最小和最大的会计年加工过的会计月 R6
        /// <summary>
        /// 获取账套所有会计年 根据能查询到的最小和最大的会计年加工过的会计月 R6
        /// </summary>
        /// <param name="accountID"></param>
        /// <returns></returns>
        UFTable GetPeriodInfo(object accountID);
        #endregion

        #region 获取账套所有会计年1 根据能查询到的最小和最大的会计年加工过的会计月 R6
        /// <summary>
        /// 获取账套所有会计年1 根据能查询到的最小和最大的会计年加工过的会计月 R6
        /// </summary>
        /// <returns></returns>
        UFTable GetPeriodInfoFromLaunchToEnd();
        #endregion

        #region 根据业务日期查询离初始年的时间间隔 R6
        /// <summary>
        /// 根据业务日期查询离初始年的时间间隔 R6
        /// </summary>
        /// <param name="dateTime">业务日期</param>
        /// <returns></returns>
        int GetPeriodInterval(DateTime dateTime);
        #endregion

        #region 账期是否终结 R6
        /// <summary>
        /// 账期是否终结 R6
        /// </summary>
        bool IsTerminalProcess();
        #endregion

        #region 根据参数获取下一期间的会计月表 R6
        /// <summary>
        /// 根据参数获取下一期间的会计月表 R6
        /// </summary>
        /// <param name="curentperioddto"></param>       
        /// <returns>获取下一期间 为空表示没有加工下一期的会计月</returns>
        PeriodDTO GetNextPeriodInfo(PeriodDTO curentperioddto);
        #endregion

        #region 根据参数获取前一期间的会计月表 R6
        /// <summary>
        /// 根据参数获取前一期间的会计月表 R6
        /// </summary>
        /// <param name="curentperioddto"></param>       
        /// <returns>获取前一期间 为空表示不存在前一期间</returns>
        PeriodDTO GetPrevPeriodInfo(PeriodDTO curentperioddto);
        #endregion

        #region 账期信息查询（传入where条件）
        /// <summary>
        /// 账期信息查询（传入where条件）
        /// </summary>
        /// <param name="whereOSQL">where条件</param> 
        /// <param name="dtoName">账套DTO名称</param> 
        /// <returns></returns>
        UFTable GetPeriodInfo(string whereOSQL, string dtoName);
        #endregion
        #region 查询包含未加工年的账套从启用到结账的会计年_R6
        /// <summary>
        /// 查询包含未加工年的账套从启用到结账的会计年_R6
        /// </summary>
        /// <returns></returns>
        UFTable GetNoPeriodInfoFromLaunchToEnd();
        #endregion
        #region 根据账套ID查询结转完成时间_R6
        /// <summary>
        /// 根据账套ID查询结转完成时间_R6
        /// </summary>
        /// <returns></returns>
        DateTime? GetPeriodOverDate(string AccountID, VersionTypeEnum version);
        #endregion
        #region 删除账套启用是设置的结转完成时间_R6
        /// <summary>
        /// 删除账套启用是设置的结转完成时间_R6
        /// </summary>
        /// <param name="AccountID"></param>
        void DeletePeroidCarryForwardDate(string AccountID);
        #endregion
        #region 根据多年查到的期间Dto得到子级Dto_R6
        /// <summary>
        /// 根据多年查到的期间Dto得到子级Dto_R6
        /// </summary>
        /// <returns></returns>
        PeriodDTO getChildDto(Ufida.T.SM.PeriodSetting.DTO.PeriodDTO fatherDto);
        #endregion
        #region 获得最后一次会计月 R6
        /// <summary>
        /// 获得最后一次会计月 R6
        /// </summary>
        /// <returns>最后一次会计月DTO</returns>
        PeriodDTO GetLastPeriodInfo();
        #endregion

        #region 获取账套基础信息操作程序
        /// <summary>
        /// 获取账套基础信息操作程序 R6
        /// </summary>
        /// <returns></returns>
        Action<Ufida.T.SM.DTO.AccountInfo.AccBaseInfoOperatorContext> BaseInfoOperators();
        #endregion

    }
}
