using System;
using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Data;
using Ufida.T.SM.MessageCenter.DTO;

namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// 查询预警规则服务
    /// </summary>
    public interface ISearchMessageRule
    {
        /// <summary>
        /// 保存实体
        /// </summary>
        /// <param name="dto">SearchMessageRuleDTO</param>
        void Create(SearchMessageRuleDTO dto);

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="dto">SearchMessageRuleDTO</param>
        void Update(SearchMessageRuleDTO dto);

        /// <summary>
        /// 保存前先删除实体
        /// </summary>
        /// <param name="dto">SearchMessageRuleDTO</param>
        void CreateBeforeDelete(SearchMessageRuleDTO dto);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="dto">SearchMessageRuleDTO</param>
        void Delete(SearchMessageRuleDTO dto);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// 查询--根据sql（List）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>IList</returns>
        IList<SearchMessageRuleDTO> FindList(string whereOql);

        /// <summary>
        /// 获取分页数据（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 获取分页数据（UFTable）
        /// </summary>
        /// <param name="selectFields">指定查询的字段,格式"[cLogRdCode],[cLogTranTime]"</param>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 查询--根据主键
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>SearchMessageRuleDTO</returns>
        SearchMessageRuleDTO FindById(string id);

        /// <summary>
        /// 查询--查询
        /// </summary>
        /// <param name="code">cCode</param>
        /// <returns>SearchMessageRuleDTO</returns>
        SearchMessageRuleDTO FindByCode(string code);

        /// <summary>
        /// 停用"消息发送规则"中与"查询预警消息"关联的相关查询预警规则（当消息规则申请停止时调用）
        /// </summary>
        /// <param name="reportName">报表名称</param>
        void StopMessageRule(string reportName);

        /// <summary>
        /// 定时运行消息预警方案（当消息规则变为可用状态时调用）
        /// </summary>
        /// <param name="reportName">报表名称</param>
        void RunMessageRule(string reportName);

        /// <summary>
        /// 获取查询预警消息设置
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable GetSearchMsgSetting();

        /// <summary>
        /// 根据成员所属角色获取成员Id,当成员类型为角色时调用 根据csp报表订阅通知人员API接口查询获得
        /// </summary>
        /// <returns>用户Id列表</returns>
        IList<string> GetUserIdsByCsp();

        /// <summary>
        /// 直接库查询
        /// </summary>
        /// <param name="sql">查询sql</param>
        /// <returns>DataTable</returns>
        DataTable GetDataTable(string sql);

        /// <summary>
        /// 停止远程发送预警消息定时任务 true-成功 false-失败(当"高级版以上版本的账套关闭远程接收消息并保存成功"或者"此版本账套的状态变为离线状态"时调用此方法)
        /// </summary>
        /// <param name="dsName">账套名</param>
        void StopGzqMsgRule(string dsName);

        /// <summary>
        /// 启动远程发送预警消息定时任务 true-成功 false-失败(当"高级版以上版本的账套开启远程接收消息并保存成功"或者"此版本账套的状态变为在线状态并且预警消息启用状态为true"时调用此方法)
        /// </summary>
        /// <param name="dsName">账套名</param>
        void RunGzqMsgRule(string dsName);

        /// <summary>
        /// 当系统启动时，判断开启和启动远程发送消息的情况
        /// </summary>
        /// <returns>2:开启并且启动发送远程消息 1:开启并未启动发送远程消息 -1:未开启发送消息 0:异常</returns>
        int IsOpenGzqOrStart();

        /// <summary>
        /// 自然人用户不是管理员设置，不能收取csp订阅消息
        /// </summary>
        /// <returns>true和false</returns>
        bool IsAdmin();

        /// <summary>
        /// 获取cspSubsRpt表第一次使用订阅报表功能的产品组id
        /// </summary>
        /// <returns>产品组id</returns>
        string GetFirstUseCSPSubsRpt();

        /// <summary>
        /// 根据成员类型为财务经理或采购经理或销售经理传入得userId获取对应得关联角色报表得用户userIds
        /// </summary>
        /// <returns>用户Id列表</returns>
        IList<string> GetUserIdsByFunctionAuth();

        /// <summary>
        /// 根据成员类型为微信应用授权人获取对应得关联角色报表的用户userIds
        /// </summary>
        /// <returns>用户Id列表</returns>
        IList<string> GetUserIdsByWeixinAuth();

        /// <summary>
        /// 从缓存中获取当前报表运行得方案的状态
        /// </summary>
        /// <returns>订阅报表的状态</returns>
        int GetCspSubsRptStatus();

        /// <summary>
        /// 获取csp订阅报表购买日期调用csp订阅报表API中wx/GetCompanyByOnlineUserId接口查询获取最早购买记录buyDate
        /// </summary>
        /// <returns>购买日期</returns>
        string[] GetCSPSubsRptBuyDate();

        /// <summary>
        ///  获取房子信息调用csp订阅报表API中wx/GetCompanyByOnlineUserId接口根据根据最早购买记录productId查询订阅报表ProductId、isStop单据量已超本季度最大限额标识、本周超过本周最大单据量标识
        /// </summary>
        /// <returns>Tuple<订阅报表ProductId、isStop单据量已超本季度最大限额标识、本周超过本周最大单据量标识></returns>
        Tuple<int, string, string> GetCompanyBuyInfoByProductId();

        /// <summary>
        /// 获取订阅报表点-丙烷id 调用csp订阅报表API中/core/GetWxPointId接口 获取Dictionary
        /// </summary>
        /// <returns>Dictionary key=pointId value=[2_1].[S0103]</returns>
        Dictionary<string, string> GetRptPointIdDic();

        /// <summary>
        ///  判断是否拥有自己的公众号
        /// </summary>
        /// <returns>是否拥有自己的公众号</returns>
         bool IsHasOwnOpenWx();

        /// <summary>
        /// 判断订阅报表能否开启
        /// </summary>
        /// <returns>判断订阅报表能否开启</returns>
        bool IsAllowWeixin();

        /// <summary>
        /// 判断应用名称是否被占用
        /// </summary>
        /// <param name="appName">应用名称</param>
        /// <returns>true OK可用</returns>
        bool IsAppNameUnique(string appName);
     
        /// <summary>
        /// csp调用此接口进行公共报表的保存
        /// </summary>
        /// <param name="ruleId">消息ruleId(1表示新增大于1表示修改)</param>
        /// <param name="searchPlanId">方案id</param>
        /// <param name="timeStr">定时器时间表达式如每天 上午几点发送5 0 8 * * ?</param>
        /// <param name="appName">应用名称</param>
        /// <param name="appDescription">应用描述</param>
        /// <param name="url">报表url</param>
        /// <param name="menuCode">菜单编码 1.78.3 审批跟踪表</param>
        /// <returns>searchMessageRuleId</returns>
        int SaveRuleForPublishReport(int ruleId, int searchPlanId, string timeStr, string appName, string appDescription, string url,string menuCode);

        /// <summary>
        /// csp调用此接口进行移动消息推送规则的保存
        /// </summary>
        /// <param name="ruleId">消息Code(1表示新增大于1表示修改)</param>
        /// <param name="searchPlanId">方案id</param>
        /// <param name="timeStr">定时器时间表达式如每天 上午几点发送5 0 8 * * ?</param>
        /// <param name="ruleName">规则名称</param>
        /// <returns>searchMessageRuleId</returns>
        int SaveRuleForMobileReport(int ruleId, int searchPlanId, string timeStr, string ruleName);

        /// <summary>
        /// 删除发布报表的规则信息
        /// </summary>
        /// <param name="ruleId">规则信息主键</param>
        void DeleteForPublishReport(int ruleId);

        /// <summary>
        /// 查询单条数据
        /// </summary>
        /// <param name="ruleId">规则信息主键</param>
        /// <returns>查询出来的单条DTO数据</returns>
        Dictionary<string, object> FindByRuleIdForPublishReport(int ruleId);

        /// <summary>
        /// 查询单条数据
        /// </summary>
        /// <param name="searchplanId">方案Id</param>
        /// <returns>查询出来的单条DTO数据</returns>
        Dictionary<string, object> FindBySearchPlanIdForPublishReport(int searchplanId);
        /// <summary>
        /// 根据ruleId判断该发送消息的方案是否属于发布报表创建的；
        /// 原因：我们的方案和发布报表规则都是csp配的，方案不会再维护一个字段来区分是发布报表的方案还是消息发送的方案，
        /// 故需要这样做
        /// </summary>
        /// <param name="ruleId">规则主键</param>
        /// <returns>判断结果</returns>
        bool IsPublishReport(int ruleId);

        /// <summary>
        /// 根据发送消息的ruleId查找方案
        /// </summary>
        /// <param name="ruleId">消息发送方案ruleId-csp那边的接口</param>
        /// <returns>方案id</returns>
        int GetSearchPlanIdForPublishReport(int ruleId);

        /// <summary>
        /// 根据报表传入的lngpointid判断是否存在重复的编码
        /// </summary>
        /// <param name="code">报表传入的查询lngpointid</param>
        /// <returns>是（是否已存在）</returns>
        bool IsExist(string code);
    }
}
