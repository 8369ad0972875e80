using System;
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataAccess.Exceptions;

namespace Ufida.T.SM.CommonInterface
{
    /// <summary>
    /// 操作日志服务
    /// </summary>
    public interface IOperationLogService
    {
        /// <summary>
        /// 获取操作日志
        /// </summary>
        /// <param name="blnLoadAll">是否加载所有用户日志</param>
        /// <param name="strMoudleCode">模块编码</param>
        /// <param name="strFunctionCode">功能编码</param>
        /// <param name="strUserID">用户ID</param>
        /// <param name="FromDateTime">起始时间</param>
        /// <param name="ToDateTime">终止时间</param>
        /// <param name="strSortExpression">排序表达式</param>
        /// <param name="strFilterExpression">过滤表达式</param>
        /// <param name="IsAdmin">是否是admin用户</param>
        /// <returns></returns>
        UFTable GetLog(bool blnLoadAll,
                string strMoudleCode,
                string strFunctionCode,
                string strUserID,
                DateTime? FromDateTime, DateTime? ToDateTime,
                string strSortExpression,
                string strFilterExpression,
                bool IsAdmin);

        /// <summary>
        /// Same filter set as the overload above, with results split into pages. intCurrentPage
        /// picks the page and intPageSize the row count per page; for instance page 3 at size 20
        /// covers rows 41 to 60, provided pages count from 1. The shown signature does not fix the
        /// base.
        /// </summary>
        UFTable GetLog(bool blnLoadAll,
string strMoudleCode,
        string strFunctionCode,
        string strUserID,
        DateTime? FromDateTime, DateTime? ToDateTime,
        string strSortExpression,
        string strFilterExpression,
        bool IsAdmin, int intCurrentPage, int intPageSize);

        /// <summary>
        /// 获取操作日志
        /// </summary>
        /// <param name="blnLoadAll">是否加载所有用户日志</param>
        /// <param name="strMoudleCode">模块编码</param>
        /// <param name="strMachineName">机器名</param>
        /// <param name="strFunctionCode">功能编码</param>
        /// <param name="strUserID">用户ID</param>
        /// <param name="FromDateTime">起始时间</param>
        /// <param name="ToDateTime">终止时间</param>
        /// <param name="strSortExpression">排序表达式</param>
        /// <param name="strFilterExpression">过滤表达式</param>
        /// <param name="IsAdmin">是否是admin用户</param>
        /// <returns></returns>
        UFTable GetLog(bool blnLoadAll,
                string strMoudleCode,
                string strMachineName,
                string strFunctionCode,
                string strUserID,
                DateTime? FromDateTime, DateTime? ToDateTime,
                string strSortExpression,
                string strFilterExpression,
                bool IsAdmin);

        /// <summary>
        /// Adds two more filter ranges on top of the machine-name overload: a business-document
        /// date range and a document number range. A null date or empty number leaves that bound
        /// open only if the implementation treats it so; callers should pass both ends of a range
        /// together.
        /// </summary>
        UFTable GetLog(bool blnLoadAll,
                string strMoudleCode,
                string strMachineName,
                string strFunctionCode,
                string strUserID,
                DateTime? FromDateTime, DateTime? ToDateTime,
                string strSortExpression,
                string strFilterExpression,
                bool IsAdmin, DateTime? functionStartDate, DateTime? functionEndDate, string docNoStart, string docNoEnd);

        /// <summary>
        /// 保存日志捕获参数信息
        /// </summary>
        /// <param name="operationParaInf">待保存的信息</param>
        bool SaveLogPara(Ufida.T.EAP.CommonDTO.OperationLogBakParaInf operationParaInf);

        /// <summary>
        /// 供对外接口获取日志备份参数使用
        /// </summary>
        bool StartRunTask();

        /// <summary>
        /// 获取所有筛选条件项
        /// </summary>
        /// <param name="IsAdmin">是否是admin用户</param>
        /// <returns></returns>
        System.Data.DataSet GetFilterAllCategory(bool IsAdmin);

        /// <summary>
        /// Reads the stored log capture and archiving parameters that SaveLogPara and
        /// SaveLogParaInf write. Change all three together so saved and loaded settings keep the
        /// same shape.
        /// </summary>
        Ufida.T.EAP.CommonDTO.OperationLogBakParaInf GetLogParaInf();

        /// <summary>
        /// 保存日志捕获参数信息
        /// </summary>
        /// <param name="logBakParaInf">待保存的信息</param>
        /// <returns></returns>
        bool SaveLogParaInf(Ufida.T.EAP.CommonDTO.OperationLogBakParaInf logBakParaInf);

        /// <summary>
        /// 异步启动日志捕获任务
        /// </summary>
        /// <returns></returns>
        bool StartRunLogProcessTask();

        /// <summary>
        /// 停止任务
        /// </summary>
        /// <param name="queryConditon">处理时查询的条件</param>
        /// <param name="isBakLogsToFile" >是否备份日志</param>
        /// <returns></returns>
        bool RemoveRunLogProcessTask(string queryConditon, bool isBakLogsToFile = true);

        /// <summary>
        /// 添加业务操作日志
        /// </summary>
        /// <param name="strModuleCode">模块</param>
        /// <param name="strFunctionCode">功能编码</param>
        /// <param name="strOperationName">操作名称</param>
        /// <param name="status">状态</param>
        /// <param name="strDocNo">单据编码</param>
        /// <param name="strDescription">描述</param>
        /// <returns></returns>
        bool AddLog(Ufida.T.EAP.CommonDTO.BringType bringType, string strModuleCode, string strFunctionCode, string strOperationName, Ufida.T.EAP.CommonDTO.Status status, string strDocNo, string strDescription);

        /// <summary>
        /// 添加业务操作日志
        /// </summary>
        /// <param name="strModuleCode">模块</param>
        /// <param name="strFunctionCode">功能编码</param>
        /// <param name="strOperationName">操作名称</param>
        /// <param name="status">状态</param>
        /// <param name="strDocNo">单据编码</param>
        /// <param name="strDescription">描述</param>
        /// <param name="dtFunctionDate">单据日期</param>
        /// <returns></returns>
        bool AddLog(Ufida.T.EAP.CommonDTO.BringType bringType, string strModuleCode, string strFunctionCode, string strOperationName, Ufida.T.EAP.CommonDTO.Status status, string strDocNo, string strDescription, DateTime dtFunctionDate);

        /// <summary>
        /// 添加业务操作日志
        /// </summary>
        /// <param name="caccNum">账套Id</param>
        /// <param name="userName">用户名称</param>
        /// <param name="strModuleCode">模块</param>
        /// <param name="strFunctionCode">功能编码</param>
        /// <param name="strOperationName">操作名称</param>
        /// <param name="status">状态</param>
        /// <param name="strDocNo">单据编码</param>
        /// <param name="strDescription">描述</param>
        /// <returns></returns>
        bool AddLog(string caccNum, string userName, Ufida.T.EAP.CommonDTO.BringType bringType, string strModuleCode, string strFunctionCode, string strOperationName, Ufida.T.EAP.CommonDTO.Status status, string strDocNo, string strDescription);

        /// <summary>
        /// 添加业务操作日志
        /// </summary>
        /// <param name="strModuleCode">模块</param>
        /// <param name="strFunctionCode">功能编码</param>
        /// <param name="strOperationName">操作名称</param>
        /// <param name="status">状态</param>
        /// <param name="strDocNo">单据编码</param>
        /// <param name="strDescription">描述</param>
        /// <param name="isDevRow">是否是代账行</param>
        /// <returns></returns>
        bool AddLog(Ufida.T.EAP.CommonDTO.BringType bringType, string strModuleCode, string strFunctionCode, string strOperationName, Ufida.T.EAP.CommonDTO.Status status, string strDocNo, string strDescription, DateTime? dtFunctionDate, bool isDevRow, string devDesc);

        /// <summary>
        /// Records which menu, function and action a user reached, keyed by client ip and project
        /// name. It is separate from the business operation log kept by AddLog.
        /// </summary>
        bool AddOperationCoverageLog(string ip, string funmenu, string funname, string funtype, string funaction, string funcode, string projectname);

        /// <summary>
        /// Mirrors the AddLog overload with the same parameters under a different name. Callers
        /// choose by name, so both entry points must stay in step when the log fields change.
        /// </summary>
        bool AddLogInf(Ufida.T.EAP.CommonDTO.BringType bringType, string strModuleCode, string strFunctionCode, string strOperationName, Ufida.T.EAP.CommonDTO.Status status, string strDocNo, string strDescription);

        /// <summary>
        /// Same as the AddLogInf overload above, plus the business document date of the logged
        /// operation.
        /// </summary>
        bool AddLogInf(Ufida.T.EAP.CommonDTO.BringType bringType, string strModuleCode, string strFunctionCode, string strOperationName, Ufida.T.EAP.CommonDTO.Status status, string strDocNo, string strDescription, DateTime functionDate);

        /// <summary>
        /// The widest AddLogInf form. functionDate may be null when the operation has no document
        /// date, and isDevRow with devDesc marks and describes an agent bookkeeping row.
        /// </summary>
        bool AddLogInf(Ufida.T.EAP.CommonDTO.BringType bringType, string strModuleCode, string strFunctionCode, string strOperationName, Ufida.T.EAP.CommonDTO.Status status, string strDocNo, string strDescription, DateTime? functionDate, bool isDevRow, string devDesc);

        /// <summary>
        /// 添加定时备份日志
        /// </summary>
        /// <param name="strDSName"></param>
        /// <param name="bringType"></param>
        /// <param name="strModuleCode"></param>
        /// <param name="strFunctionCode"></param>
        /// <param name="strOperationName"></param>
        /// <param name="status"></param>
        /// <param name="strDocNo"></param>
        /// <param name="strDescription"></param>
        /// <param name="strAccountID"></param>
        /// <param name="strAccountName"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPersonName"></param>
        /// <param name="strMachineName"></param>
        /// <returns></returns>
        bool AddSchduleLog(string strDSName, Ufida.T.EAP.CommonDTO.BringType bringType, string strModuleCode, string strFunctionCode, string strOperationName, Ufida.T.EAP.CommonDTO.Status status, string strDocNo, string strDescription, string strAccountID, string strAccountName, string strUserName, string strPersonName, string strMachineName);


        /// <summary>
        /// 添加业务操作日志
        /// </summary>
        /// <param name="strModuleCode"></param>
        /// <param name="strFunctionCode"></param>
        /// <param name="strOperationName"></param>
        /// <param name="status"></param>
        /// <param name="strDocNo"></param>
        /// <param name="strDescription"></param>
        /// <param name="strMachineName"></param>
        /// <returns></returns>
        [Obsolete("该方法已经废弃, 请使用另一个重载方法")]
        bool AddLog(Ufida.T.EAP.CommonDTO.BringType bringType, string strModuleCode, string strFunctionCode, string strOperationName, Ufida.T.EAP.CommonDTO.Status status, string strDocNo, string strDescription, string strMachineName);

        /// <summary>
        /// 批量添加写日志
        /// </summary>
        /// <param name="logInfList"></param>
        /// <returns></returns>
        bool AddBatchLog(List<Ufida.T.EAP.CommonDTO.LogInf> logInfList);

        /// <summary>
        /// 结转后清空日志
        /// </summary>
        /// <param name="strDSName">账套数据源名</param>
        /// <returns></returns>
        bool AfterCarryForwardClearInfomation(string strDSName);

        /// <summary>
        /// 取归档日志文件存放路径
        /// </summary>
        /// <returns></returns>
        string GetLogBakPath();

        /// <summary>
        /// 重置日志归档路径，使用账套自动归档目录
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool ResetLogBakPathAuto(string dsName);

        #region 操作日志中心缓存
        /// <summary>
        /// 根据卡号获取所有筛选条件项
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        Dictionary<string, List<object>> GetFilterAllCategory(string cardNo);

        /// <summary>
        /// 获取操作日志总页数
        /// </summary>
        /// <param name="userId"> 类别 </param>
        /// <param name="moduleCode"> 业务模块编码</param>
        /// <param name="functionCode">功能编码</param>
        /// <param name="machineName">机器码</param>
        /// <param name="startTime"> 操作开始时间</param>
        /// <param name="endTime"> 操作结束时间</param>
        /// <param name="cardNo"> 当前登录卡号</param>
        /// <returns>总页数</returns>
        int GetPage(string userId, string moduleCode, string functionCode, string machineName,
            DateTime? startTime, DateTime? endTime, string cardNo);

        /// <summary>
        /// 分页查询操作日志 
        /// </summary>
        /// <param name="pageIndex"> 当前页面 </param>
        /// <param name="pageSize"> 每页条数 </param>
        /// <param name="userId"> 类别 </param>
        /// <param name="moduleCode"> 业务模块编码</param>
        /// <param name="functionCode">功能编码</param>
        /// <param name="machineName">机器码</param>
        /// <param name="startTime"> 操作开始时间</param>
        /// <param name="endTime"> 操作结束时间</param>
        /// <param name="cardNo"> 当前登录卡号</param>
        /// <returns>操作日志列表</returns>
        List<Ufida.T.SM.DTO.RunManage.LogManage.OperationLogDTO> GetPage(int pageIndex, int pageSize, string userId, string moduleCode, string functionCode, string machineName,
            DateTime? startTime, DateTime? endTime, string cardNo);
        #endregion
    }
}
