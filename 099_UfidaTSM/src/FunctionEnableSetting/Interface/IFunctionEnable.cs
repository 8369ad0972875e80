using System;
using System.Collections.Generic;
using Ufida.T.SM.AccountInfo.DTO;
using System.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.FunctionEnable.DTO;
using Ufida.T.SM.DTO.FunctionEnable;

namespace Ufida.T.SM.FunctionEnableSetting.Interface
{
    /// <summary>
    /// 模块选项操作
    /// </summary>
    public interface IFunctionEnable
    {
        /// <summary>
        /// 根据传进来的功能名称启用所有的功能
        /// </summary>
        /// <param name="funcNames">要启用的所有传统功能的名称</param>
        void StartFuncitons(List<string> funcNames);

        /// <summary>
        /// 修改表ST_PARAFUN的所有记录
        /// </summary>
        /// <param name="funcitonsEnables">一系列要修改的对象</param>
        void Updates(IList<AccInformationDTO> funcitonsEnables);
        /// <summary>
        /// 修改指定数据库表ST_PARAFUN的所有记录 
        /// </summary>
        /// <param name="DataBaseName">数据库</param>
        /// <param name="funcitonsEnables">一系列要修改的对象</param>
        void Updates(string dataBaseName, IList<AccInformationDTO> funcitonsEnables);
        /// <summary>
        /// 修改指定数据库ST_PARAFUN记录
        /// </summary>
        /// <param name="DataBaseName">数据库</param>
        /// <returns></returns>
        void Update(string dataBaseName, AccInformationDTO accountInfoDTO);
        /// <summary>
        /// 修改ST_PARAFUN的一条记录
        /// </summary>
        /// <param name="accountInfoDTO">要修改的DTO</param>
        /// <returns></returns>
        void Update(AccInformationDTO accountInfoDTO);
        /// <summary>
        /// 修改指定数据库表ST_PARAFUN的所有指定记录
        /// </summary>
        /// <param name="DataBaseName">数据库</param>
        /// <param name="parafunDTOs">一系列要修改的对象</param>
        void UpdateFunctions(string dataBaseName, IList<AccInformationDTO> parafunDTOs);
        /// <summary>
        /// 根据FunNm查找一条模块功能记录
        /// </summary>
        /// <param name="funNm">模块功能Code</param>
        /// <returns>模块功能对象</returns>
        AccInformationDTO FindFunctionDto(string funNm);
        /// <summary>
        /// 根据当前正在使用的账套，查找t_st_parafun表中的所有记录
        /// </summary>
        /// <returns>enable对象的一个数组</returns>
        IList<AccInformationDTO> FindList();

        /// <summary>
        /// 查找模块
        /// </summary>
        /// <returns>enable对象的一个数组</returns>
        IList<Ufida.T.SM.FunctionEnable.DTO.FunctionSet> FindFunctionSetList();

        /// <summary>
        /// 查找模块
        /// </summary>
        /// <returns>enable对象的一个数组</returns>
        IList<Ufida.T.SM.FunctionEnable.DTO.FunctionSet> FindFunctionSetList(VersionTypeEnum versionType);

        /// <summary>
        /// 查找模块
        /// </summary>
        /// <returns>enable对象的一个数组</returns>
        IList<AccInformationDTO> FindListNoValidator();

        /// <summary>
        /// 查找模块
        /// </summary>
        /// <returns>enable对象的一个数组</returns>
        IList<AccInformationDTO> FindAllFunList(string dataBaseName);

        /// <summary>
        /// Returns the module function rows used while a new account set is being created, before
        /// FindList has a current account set to read from.
        /// </summary>
        IList<AccInformationDTO> FindListForCreateAccount();

        /// <summary>
        /// 判断指定功能是否开启
        /// </summary>
        /// <param name="functionName">功能名称</param>
        /// <returns>是否开启</returns>
        bool IsEnable(string functionName);

        /// <summary>
        /// 模块功能选择
        /// </summary>
        /// <param name="functionName">模块功能名</param>
        /// <param name="isVisibility">是否可见</param>
        void UpdateIsVisibility(string functionName, bool isVisibility);

        /// <summary>
        /// 批量修改可见
        /// </summary>
        /// <param name="paraList">老账套数据结构</param>
        /// <param name="sqlDict">从SQL配置文件里读取的对应关系</param>
        /// <returns>修改语句组</returns>
        List<string> UpdateIsVisibility(List<DataRow> paraList, Dictionary<string, int> sqlDict);

        /// <summary>
        /// 通过模块功能选择项编码与列名获取对应数据
        /// </summary>
        /// <param name="subSysId">模块功能选择项编辑</param>
        /// <param name="name">功能列名</param>
        /// <returns>模块功能对象</returns>
        AccInformationDTO GetAccountInfo(string subSysId, string name);

        /// <summary>
        /// 接口是否全部启用弃用参数的完整操作
        /// </summary>
        void DoAllFunctionOperator(string dataSource);

        /// <summary>
        /// 接口是否有需要参照的功能模块
        /// </summary>
        /// <param name="year">年度</param>
        /// <returns>是否有需要参照的功能模块</returns>
        bool HasFunctionRef(int year);

        /// <summary>
        /// 当前功能模块是否在指定的功能模块启用日期之后
        /// </summary>
        bool IsAfterEnabledDate(DateTime date, params string[] functionName);

        /// <summary>
        /// 检查功能模块是否启用
        /// </summary>
        /// <returns></returns>
        bool GetEnabledPeriodByFunName(string funNm, ref int EnabledYear, ref int EnabledPeriod);

        /// <summary>
        /// 是否允许修改功能模块启用月
        /// </summary>
        /// <returns></returns>
        bool CanAllFunctionEnableChange();
        
        /// <summary>
        /// 创建账套时同步更新启用标记控制项
        /// </summary>

        void ExcuteOptionsOperatorByFunction(IList<AccInformationDTO> functionList);

        /// <summary>
        /// Companion to ExcuteOptionsOperatorByFunction that takes the same function list; keep the
        /// two in step when the handled functions change.
        /// </summary>
        void ExcuteOptionsSqlOperationByFunction(IList<AccInformationDTO> functionList);
        /// <summary>
        /// Returns the module function list in processing order. Enabling and option steps depend
        /// on one function coming before another, so callers should order the list before running
        /// operations over it.
        /// </summary>
        IList<AccInformationDTO> OrderFunList(IList<AccInformationDTO> parafuns);

        /// <summary>
        /// 校验模块功能
        /// </summary>
        /// <param name="accountInfoDTO">模块功能对象</param>
        /// <param name="dataStatus">数据状态</param>
        bool FunctionValidator(AccInformationDTO accountInfoDTO, int dataStatus);

        /// <summary>
        /// updateType selects the kind of change being checked, and the returned string is the data
        /// status that FunctionValidator then receives as an int. Keep both sides agreeing on the
        /// status values.
        /// </summary>
        string GetDataStatus(AccInformationDTO accountInfoDTO, int updateType);

        /// <summary>
        /// Lists module function sets for the product version of the account set named by dsName,
        /// instead of the current context.
        /// </summary>
        IList<FunctionSet> GetFunctionSetListByVersion(string dsName);

        /// <summary>
        /// Returns the codes of functions to be enabled first for this product edition.
        /// </summary>
        IList<string> GetStdIERPPreFunction();

        /// <summary>
        /// Looks up by key the handler run as middleware when a function set changes. A key with no
        /// registered handler may yield null, so callers should check before invoking.
        /// </summary>
        Action<FunctionSetMiddlewareContext> GetFunctionSetMiddlewareInvork(string key);

        /// <summary>
        /// Reads the raw function set table of the account set named by dsName.
        /// </summary>
        DataTable GetAccountFunctionSet(string dsName);
    }
}
