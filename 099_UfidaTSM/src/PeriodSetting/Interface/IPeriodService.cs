using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Services.Interface;
using Ufida.T.SM.Domain;
using Ufida.T.SM.DTO;
using Ufida.T.SM.PeriodSetting.DTO;

namespace Ufida.T.SM.PeriodSetting.Interface
{
    /// <summary>
    /// Contract for accounting periods. It covers creating and generating periods by year, reading
    /// the enable year and period, and tracking which periods are closed per module type. Many
    /// members have a second overload that takes a data source or database name, to work on a named
    /// account set instead of the current one.
    /// </summary>
    public interface IPeriodService
    {
        /// <summary>
        /// 批量创建会计期间
        /// </summary>
        /// <param name="accountingPeriodDTOs">会计期间DTO</param>
        void Creates(IList<PeriodDTO> accountingPeriodDTOs);

        /// <summary>
        /// 指定数据库创建会计期间
        /// </summary>
        /// <param name="dataBaseName">数据库名称</param>
        /// <param name="accountingPeriodDTOs">会计期间DTO</param>
        void Creates(string dataBaseName, IList<PeriodDTO> accountingPeriodDTOs);

        /// <summary>
        /// 创建会计期间
        /// </summary>
        /// <param name="accPeriodDTO">会计期间DTO</param>
        void Create(PeriodDTO accPeriodDTO);

        /// <summary>
        /// 批量更新会计期间
        /// </summary>
        /// <param name="accPeriodDTOs">会计期间DTO</param>
        void Updates(IList<PeriodDTO> accPeriodDTOs);

        /// <summary>
        /// 更新会计期间
        /// </summary>
        /// <param name="accPeriodDTO">会计期间DTO</param>
        void Update(PeriodDTO accPeriodDTO);

        /// <summary>
        /// 批量更新会计期间通过区分字段
        /// </summary>
        /// <param name="accountingPeriodDTO">会计期间DTO</param>
        bool UpdateTerminalTag(PeriodDTO accountingPeriodDTO);

        /// <summary>
        /// 删除年度会计期间
        /// </summary>
        /// <param name="year">年度</param>
        void Delete(int year);

        /// <summary>
        /// 删除年度会计期间
        /// </summary>
        /// <param name="year">年度</param>
        void Delete(string dataSource, int year);

        /// <summary>
        /// 删除会计期间通过年度
        /// </summary>
        /// <param name="dataSource">数据库 CN 族账套</param>
        void Delete(string dataSource);

        /// <summary>
        /// 获取年度
        /// </summary>
        int GetEnableYear();

        /// <summary>
        /// 通过指定数据库账套获取年度
        /// </summary>
        /// <returns>年度</returns>
        int GetEnableYear(string dataSource);

        /// <summary>
        /// 获取启用会计期
        /// </summary>
        /// <returns>启用会计期</returns>
        int GetEnablePeriod();

        /// <summary>
        /// 获取会计期开账日期
        /// </summary>
        /// <returns>开账日期，返回日期格式如：2011.01.01</returns>
        int GetStartAccountDay();

        /// <summary>
        /// 获取启用会计年启用会计期
        /// </summary>
        string GetEnableYearAndPeriod();

        /// <summary>
        /// 判断会计期是否在启用会计年、启用会计期之前
        /// </summary>
        /// <param name="accPeriodDTO">会计期间DTO</param>
        /// <returns></returns>
        bool IsBeforeEnablePeriod(PeriodDTO accPeriodDTO);

        /// <summary>
        /// 获取最近会计期年度和会计期
        /// </summary>
        /// <param name="year">年度</param>
        /// <param name="period">会计期</param>
        /// <returns>-2：表示年度会计为空；-1：表示会计期间为空；0：执行成功；</returns>
        int GetYearPeriod(ref int year, ref int period);

        /// <summary>
        /// 获取离指定日期最近会计期年度和会计期
        /// </summary>
        /// <param name="dateTime">会计日期</param>
        /// <param name="year">会计年度</param>
        /// <param name="period">会计期间</param>
        /// <returns>用于返回会计期间的状态，如执行错误</returns>
        int GetYearPeriod(DateTime dateTime, ref int year, ref int period);

        /// <summary>
        /// 判断日期是否属于当前会计年下的指定的会计期期间
        /// </summary>
        /// <param name="dataTime">当期年度日期</param>
        /// <param name="returnPeriodDTO">满足输入日期的会计期间信息</param>
        /// <returns></returns>
        bool IsBelongPeriod(DateTime dataTime, ref PeriodDTO returnPeriodDTO);

        /// <summary>
        /// 判断日期是否属于当前会计年下的指定的会计期期间
        /// </summary>
        /// <param name="dataTime">当期年度日期</param>
        /// <param name="type">模块类型</param>
        /// <param name="returnPeriodDTO">满足输入日期的会计期间信息</param>
        /// <returns></returns>
        bool IsBelongPeriod(DateTime dataTime, string type, ref PeriodDTO returnPeriodDTO);

        /// <summary>
        /// 判断输入日期的会计期间是否小于当前系统登录日期的会计期间
        /// </summary>
        /// <param name="dataTime">当期年度日期</param>
        /// <returns></returns>
        bool IsLessCurrentPeriod(DateTime dataTime);

        /// <summary>
        /// 判断输入日期的会计期间是否小于当前系统登录日期的会计期间
        /// </summary>
        /// <param name="dataTime">当期年度日期</param>
        /// <param name="type">模块类型</param>
        /// <returns></returns>
        bool IsLessCurrentPeriod(DateTime dataTime, string type);

        /// <summary>
        /// 获取日期所属年份，相当于当前年份
        /// </summary>
        /// <param name="dateTime">指定日期</param>
        /// <returns></returns>
        int GetYear(DateTime dateTime);

        /// <summary>
        /// 获取日期所属年份，相当于当前年份
        /// </summary>
        /// <param name="dateTime">指定日期</param>
        /// <param name="currentYear">指定日期所属年度</param>
        /// <returns></returns>
        int GetYear(DateTime dateTime, ref int currentYear);

        /// <summary>
        /// 获取所有年度
        /// </summary>
        /// <returns>年度列表</returns>
        UFTable GetYears();


        /// <summary>
        /// 获取系统最新会计期信息
        /// </summary>
        /// <returns></returns>
        PeriodDTO GetLatestTerminalProcessedPeriod();

        /// <summary>
        /// This overload narrows the latest closed period to one module type. The parameterless
        /// overload above takes no type.
        /// </summary>
        PeriodDTO GetLatestTerminalProcessedPeriod(string type);

        /// <summary>
        /// 开启组织后需要传入组织Id
        /// </summary>
        PeriodDTO GetLatestTerminalPeriodByMarketingOrgan(string type, int idMarketingOrgan = 1);


        /// <summary>
        /// 指定数据库账套获取系统最新会计期信息
        /// </summary>
        /// <param name="dsName">数据库账套</param>
        /// <param name="type">模块名称</param>
        /// <returns></returns>
        PeriodDTO GetLatestTerminalProcessedPeriod(string dsName, string type);

        /// <summary>
        /// 获取系统最新会计期信息
        /// </summary>
        /// <returns></returns>
        IList<PeriodDTO> GetTerminalProcessedPeriods(string type);

        /// <summary>
        /// 指定数据库账套获取系统最新会计期信息
        /// </summary>
        /// <returns></returns>
        IList<PeriodDTO> GetTerminalProcessedPeriods(string dsName, string type);


        /// <summary>
        /// 获取指定数据库账套的最新会计期信息
        /// </summary>
        /// <param name="dsName"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        IList<PeriodDTO> GetTerminalProcessedPeriodsByDsName(string dsName, string type);

        /// <summary>
        /// 获取系统最后的未结账会计期
        /// </summary>
        PeriodDTO GetFirstNoTerminalProcessedPeriod(string type);

        /// <summary>
        /// 开启组织后需要传入组织Id，获取系统最后的未结账会计期
        /// </summary>
        PeriodDTO GetFirstNoTerminalPeriodByMarketOrg(string type, int idMarketingOrgan = 1);

        /// <summary>
        /// 指定数据库账套获取系统最新会计期信息
        /// </summary>
        /// <returns></returns>
        PeriodDTO GetFirstNoTerminalProcessedPeriod();

        /// <summary>
        /// 获取启用年度第一会计期间信息
        /// </summary>
        /// <returns></returns>
        PeriodDTO GetFirstPeriodInfo();

        /// <summary>
        /// 获取会计年度下的会计期集
        /// </summary>
        /// <param name="year">年度</param>
        /// <returns>返回会计期集</returns>
        IList<PeriodDTO> GetPeriodInfoList(int year);

        /// <summary>
        /// 如果功能所属模块有账务结账操作，则判断当前会计期间是否是启启年度与启用会计期间之后；true:表示允许操作；false：表示不允许操作
        /// </summary>
        /// <param name="functionName">功能标识名称，系统唯一标志；</param>
        /// <returns></returns>
        bool WhetherBizTerminalAfterFunctionEnablePeriod(string functionName);
        /// <summary>
        /// 获取会计年度下的会计期集
        /// </summary>
        /// <param name="year">年度</param>
        /// <returns>返回会计期集</returns>
        IList<PeriodDTO> GetPeriodOnlyList(int year);

        /// <summary>
        /// 获取会计期
        /// </summary>
        /// <param name="dateTime">指定日期</param>
        /// <returns></returns>
        int GetPeriod(DateTime dateTime);


        /// <summary>
        /// 获取会计期
        /// </summary>
        /// <param name="dateTime">指定日期</param>
        /// <param name="currentPeriod">指定日期所属会计期</param>
        /// <returns></returns>
        int GetPeriod(DateTime dateTime, ref int currentPeriod);

        /// <summary>
        /// 获取年度中所有会计期信息
        /// </summary>
        /// <param name="year">年度</param>
        /// <returns>返回会计期信息表</returns>
        UFTable GetPeriodInfo(int year);

        /// <summary>
        /// 获取年度账会计期信息
        /// </summary>
        /// <param name="dsName">数据库名称</param>
        /// <param name="year">年度</param>
        /// <returns>返回会计期信息表</returns>
        UFTable GetPeriodInfoByMarketingOrgan(string dsName, int year, int idMarketingOrgan);

        /// <summary>
        /// 获取离日期最近会计期信息
        /// </summary>
        /// <param name="dateTime">指定日期</param>
        /// <returns></returns>
        PeriodDTO GetPeriodInfo(DateTime dateTime);

        /// <summary>
        /// 按查询条件获取会计期信息
        /// </summary>
        /// <param name="whereOSQL"></param>
        /// <param name="dtoName"></param>
        /// <returns></returns>
        [Obsolete("Overtime")]
        UFTable GetPeriodInfo(string whereOSQL, string dtoName);


        /// <summary>
        /// 获取离日期最近会计期信息
        /// </summary>
        /// <param name="dateTime">指定日期</param>
        /// <param name="periodDTO">会计期信息</param>
        /// <returns></returns>
        int GetPeriodInfo(DateTime dateTime, ref PeriodDTO periodDTO);


        /// <summary>
        /// 获取年度内某会计期信息
        /// </summary>
        /// <param name="year">年度</param>
        /// <param name="period">会计期</param>
        /// <param name="PeriodDTO">DTO对象</param>
        /// <returns></returns>
        int GetPeriodInfo(int year, int period, ref PeriodDTO PeriodDTO);
        /// <summary>
        /// 根据会计类型获取年度会计期信息
        /// </summary>
        /// <param name="accountCode">会计类型（CN、IFRS、ORTHERS）</param>
        /// <returns></returns>
        UFTable GetPeriodInfo(string accountCode);

        /// <summary>
        /// 根据会计主体ID和账套名称，来获取年度会计期信息
        /// </summary>
        /// <param name="accountID">会计主体ID</param>
        /// <returns></returns>
        UFTable GetPeriodInfo(object accountID);

        /// <summary>
        /// 获取启用年度会计期间信息
        /// </summary>
        /// <returns>返回会计期间信息</returns>
        UFTable GetPerid();

        /// <summary>
        /// 生成会计期间
        /// </summary>
        /// <param name="accountingYear">年度</param>
        /// <param name="perNum">会计期总数</param>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束时间</param>
        /// <remarks>根据会计期生成规则，如果会计期小于12，默认会计期为年的前几天，此时有些会计期间为空</remarks>
        /// <returns>会计期对象集</returns>
        IList<PeriodDTO> GenerateAccPeriods(int accountingYear, int perNum, DateTime beginDate, DateTime endDate);

        /// <summary>
        /// 生成会计期间
        /// </summary>
        /// <param name="currentYear">年度</param>
        /// <param name="perNum">会计期总数</param>
        /// <param name="enablePeriod"></param>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束时间</param>
        /// <remarks>根据会计期生成规则，如果会计期小于12，默认会计期为年的前几天，此时有些会计期间为空</remarks>
        /// <returns>会计期对象集</returns>
        IList<PeriodDTO> GenerateAccPeriods(int currentYear, int perNum, int enablePeriod, DateTime beginDate, DateTime endDate);

        /// <summary>
        /// 生成下一年度会计期 至少要保证已经存在年度会计期
        /// </summary>
        /// <param name="year">如果大于当前会计年度加一的年份，则直接提示信息：无法生成该年度的会计期间"</param>
        /// <returns></returns>
        IList<PeriodDTO> GenerateNextYearPeriod(int year);

        /// <summary>
        /// 根据上个年度会计期生成下一年度会计期
        /// </summary>
        /// <param name="lastDTOs"></param>
        /// <param name="isPre"></param>
        /// <returns></returns>
        IList<PeriodDTO> GenerateNextPeriodByLastYear(IList<PeriodDTO> lastDTOs, bool isPre = false);

        /// <summary>
        /// 修改会计年度- 现在是调用者传入会计期间信息
        /// </summary>
        /// <returns></returns>
        IList<PeriodDTO> GeneratePeriodsWhenEndDateChange(IList<PeriodDTO> PerList, int Year, int Num,
            int EnableNum, DateTime BeginDate, DateTime EndDate, IDictionary<string, object> Para);

        /// <summary>
        /// 获取年度会计期间信息
        /// </summary>
        /// <param name="year">年度</param>
        /// <returns>返回会计期间信息</returns>
        bool IsExistAccountingYear(int year);

        /// <summary>
        /// This returns how many periods the given year has.
        /// </summary>
        int GetPeriodNum(int year);

        /// <summary>
        /// This returns the latest date covered by the periods of the given year.
        /// </summary>
        DateTime GetYearMaxDate(int year);

        /// <summary>
        /// 根据会计年度，获取该会计年度内会计期信息
        /// </summary>
        /// <param name="year">会计年度</param>
        /// <returns>返回指定会计期信息</returns>
        PeriodDTO GetFirstPeriodInfo(int year);

        /// <summary>
        /// 根据模块类型获取当年份还未做操作的会计期间
        /// </summary>
        /// <param name="type">模块对应的样本代码</param>
        /// <returns></returns>
        IList<PeriodDTO> GetPeriodNoTerminalProcess(string type);


        /// <summary>
        /// 根据功能名称，并且满足当年份还未做操作的会计期间
        /// </summary>
        /// <param name="funcName">功能名称</param>
        /// <returns></returns>
        IList<PeriodDTO> GetPeriodNoTerminalProcessByName(string funcName);


        /// <summary>
        /// 获取反结账时所需要反结账的会计期
        /// </summary>
        /// <param name="funcName">模块名称</param>
        /// <param name="PeriodID">数据库表PK主键</param>
        /// <returns></returns>
        IList<PeriodDTO> GetAllPeriodAfterParaPeriod(string funcName, string PeriodID);

        /// <summary>
        /// 获取反结账时所需要反结账的会计期
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        IList<PeriodDTO> GetAllPeriodAfterParaPeriod(PeriodDTO dto);

        /// <summary>
        /// This takes the same function name and period id as GetAllPeriodAfterParaPeriod, under a
        /// different method name.
        /// </summary>
        IList<PeriodDTO> GetAllFunctionPeriod(string funcName, string PeriodID);


        /// <summary>
        /// 判断模块是否已经结账
        /// </summary>
        /// <param name="type">模块名称</param>
        /// <returns>true：表示是，false：表示不是</returns>
        bool IsTerminalProcess(string type);

        /// <summary>
        /// This overload takes no date and no module type.
        /// </summary>
        bool IsTerminalProcess();
        /// <summary>
        /// This narrows the closing check to the period a date falls in, for one module type.
        /// </summary>
        bool IsTerminalProcess(DateTime dateTime, string type);
        /// <summary>
        /// This adds the marketing organisation id to the date and type check. Unlike the
        /// organisation-aware getters above, the id has no default here.
        /// </summary>
        bool IsTerminalProcess(DateTime dateTime, string type, int idMarketingOrgan);

        /// <summary>
        /// 获取当前年度所有会计期信息
        /// </summary>
        /// <returns></returns>
        UFTable GetPeriodInfoFromLaunchToEnd();
        /// <summary>
        /// This overload limits the launch-to-end period table to one module type.
        /// </summary>
        UFTable GetPeriodInfoFromLaunchToEnd(string type);
        /// <summary>
        /// The drop-down parameter is passed as a single string.
        /// </summary>
        IList<PeriodDTO> GetPeriodInfoForFIDropDownList(String ddlPara);

        /// <summary>
        /// 获取离指定日期最近会计期间
        /// </summary>
        /// <param name="dateTime">指定日期</param>
        /// <returns></returns>
        int GetPeriodInterval(DateTime dateTime);
        /// <summary>
        /// This overload narrows the interval lookup to one module type.
        /// </summary>
        int GetPeriodInterval(DateTime dateTime, string type);


        /// <summary>
        /// 获取下一会计期的信息
        /// </summary>
        /// <returns></returns>
        PeriodDTO GetNextPeriodInfo(PeriodDTO curentPeriodDTO);
        /// <summary>
        /// This finds the next period in the named database rather than the current one.
        /// </summary>
        PeriodDTO GetNextPeriodInfo(string dsName, PeriodDTO curentPeriodDTO);

        /// <summary>
        /// 获取上一会计期的信息
        /// </summary>
        /// <returns></returns>
        PeriodDTO GetPrevPeriodInfo(PeriodDTO curentPeriodDTO);

        /// <summary>
        /// num counts periods forward from the given period. For example, period 3 with num 2
        /// should give period 5 when the year has that many periods.
        /// </summary>
        PeriodDTO GetNextNumPeriodInfo(PeriodDTO curentPeriodDTO, int num);

        /// <summary>
        /// num counts periods backward from the given period. For example, period 5 with num 2
        /// should give period 3.
        /// </summary>
        PeriodDTO GetPreNumPeriodInfo(PeriodDTO curentPeriodDTO, int num);

        /// <summary>
        /// 判断输入日期是否是属于未结账的会计期间
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        bool IsPermitAdd(DateTime dt, string type);


        /// <summary>
        /// 判断输入日期是否是属于未结账的会计期间，不满足要求则抛出错误
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        string IsPermitAddWithException(DateTime dt, string type);



        /// <summary>
        /// 会计期间生成时启用年度和启用会计期的更新
        /// </summary>
        /// <param name="year"></param>
        /// <param name="period"></param>
        void UpdateEnableYearAndPeriod(int year, int period);

        /// <summary>
        /// This writes the enable year and period into the named data source instead of the current
        /// one.
        /// </summary>
        void UpdateEnableYearAndPeriod(string datasource, int year, int period);

        /// <summary>
        /// This finds a period by its string id in the current account set.
        /// </summary>
        PeriodDTO FindDTOByID(string id);
        /// <summary>
        /// This overload reads the period from the named database.
        /// </summary>
        PeriodDTO FindDTOByID(string dsName, string id);

        /// <summary>
        /// This takes the same database name and id as the FindDTOByID overload above, under a
        /// different method name.
        /// </summary>
        PeriodDTO FindPeriodDTOByID(string dsName, string id);


        /// <summary>
        /// 获取开始ID和结束ID之间的会计期
        /// </summary>
        /// <param name="beginID"></param>
        /// <param name="endID"></param>
        /// <returns></returns>
        IList<PeriodDTO> GetIntervalPeriod(string beginID, string endID);

        /// <summary>
        /// This overload picks the interval by date range instead of by period ids.
        /// </summary>
        IList<PeriodDTO> GetIntervalPeriod(DateTime beginDate, DateTime endDate);

        /// <summary>
        /// This returns a year count computed from the two dates.
        /// </summary>
        int GetIntervalYear(DateTime beginDate, DateTime endDate);


        /// <summary>
        /// 获取本期及之前的所有会计期间
        /// </summary>
        /// <param name="currentYear"></param>
        /// <param name="currentPeriod"></param>
        /// <returns></returns>
        IList<PeriodDTO> GetBeforePeriods(int currentYear, int currentPeriod);

        /// <summary>
        /// 判断当年是否已经全部账务结帐
        /// </summary>
        /// <returns></returns>
        bool IsAnnualAccount(int currentYear, string type);

        /// <summary>
        /// This returns the period the account set was enabled from, as a DTO.
        /// </summary>
        PeriodDTO GetEnablePeriodInfo();

        /// <summary>
        /// This clears the closed flag for the given module type. It is the counterpart of
        /// TerProFlgWhenFun.
        /// </summary>
        void UnTerProFlgWhenFun(string type);

        /// <summary>
        /// This sets the closed flag for a module type at the given Year and Month.
        /// </summary>
        void TerProFlgWhenFun(string type, int Year, int Month);

        /// <summary>
        /// This resolves the period containing the login date in the named database.
        /// </summary>
        PeriodDTO GetPeriodByDateTime(string dsName, DateTime loginDate);

        /// <summary>
        /// This is the database-specific form of IsBeforeEnablePeriod.
        /// </summary>
        bool IsBeforeEnablePeriodByDsName(string dsName, PeriodDTO pDto);


        /// <summary>
        /// 判断是否存在日期所属的会计期间
        /// </summary>
        /// <param name="dateTime">日期</param>
        /// <returns></returns>
        bool HasPeriodInfo(DateTime dateTime);


        /// <summary>
        /// 获取最末会计期
        /// </summary>
        /// <returns></returns>
        PeriodDTO GetLastPeriodInfo();


        /// <summary>
        /// 按启用期间生成下一年度的会计期
        /// </summary>
        /// <returns></returns>
        IList<PeriodDTO> CreateNextYearPeriod();

        /// <summary>
        /// 获取会计年度的启用会计期，如果小于0，获取失败
        /// </summary>
        /// <param name="year">年度，如果Year小于4位数字，则默认返回当年年度下的启用会计期</param>
        /// <returns></returns>
        int GetEnablePeriod(int year);

        /// <summary>
        /// 根据账套名称和年度，获得当前年度的会计期，如果输入当前年度则当前账套是按启用期间生成期间信息
        /// </summary>
        /// <param name="dsName"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        IList<PeriodDTO> GetPeriodListByYear(string dsName, int year);


        #region for


        /// <summary>
        /// 根据会计主体获得ID
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="year">年度</param>
        /// <param name="period">会计期</param>
        /// <returns></returns>
        int GetPeriodID(string dataSource, int year, int period);

        /// <summary>
        /// 根据日期时间获得定义会计期间里面的ID值；找不到返回-1；出问题返回-2；
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        int GetPeriodID(DateTime dateTime);


        /// <summary>
        /// This returns a non-generic IList, so callers must cast the elements themselves.
        /// </summary>
        IList Query(string functionName);

        /// <summary>
        /// The period range is given as start and end period-year pairs plus an end date, all
        /// within the named database.
        /// </summary>
        int GetPeriodCount(string dsName, DateTime endDate, int startPeriod, int startYear, int endPeriod, int endYear);

        /// <summary>
        /// This returns the earliest year in the named database.
        /// </summary>
        int GetMinYear(string dataBaseName);


        /// <summary>
        /// This returns the current enable period for the named database.
        /// </summary>
        PeriodDTO GetCurrentEnablePeriod(string dsName);
        /// <summary>
        /// This creates the per-organisation periods.
        /// </summary>
        void CreateOrganPeriod();

        /// <summary>
        /// This processes the periods of all organisations. The two overloads below handle a single
        /// organisation id.
        /// </summary>
        void ProcessOrganPeriods();

        /// <summary>
        /// 新添加一个组织或启用组织
        /// </summary>
        void ProcessCreateOrganPeriods(string idMarketingOrgan);

        /// <summary>
        /// 删除组织
        /// </summary>
        void ProcessDeleteOrganPeriods(string idMarketingOrgan);


        #endregion
    }
}
