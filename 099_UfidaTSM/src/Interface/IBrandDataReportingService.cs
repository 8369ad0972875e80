using Ufida.T.SM.DTO;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// Collects and reports industry data for one organization and sends the related notices.
    /// </summary>
    public interface IBrandDataReportingService
    {
        /// <summary>
        /// 获取动态字段列表
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="templateNameList"></param>
        /// <returns></returns>
        List<BrandDynFieldResult> GetDynFieldList(string orgId, List<string> templateNameList);

        /// <summary>
        /// 发送行业数据上报通知消息
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="msgContent"></param>
        void SendMsg(string orgId, string msgContent);

        /// <summary>
        /// 获取行业数据上报的开始时间
        /// </summary>
        /// <param name="orgId"></param>
        string GetDataReportStartTime(string orgId);

        /// <summary>
        /// 启动行业数据上报任务
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="isRightNow">是否立即执行</param>
        /// <returns></returns>
        void StartBrandDataReport(string orgId, string accountId="", string dsName="", bool isRightNow=true);

        /// <summary>
        /// 获取行业数据上报所需数据
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="code_sql_dic"></param>
        /// <returns></returns>
        string GetQueryResult(string orgId, Dictionary<string,string> code_sql_dic);

        /// <summary>
        /// 获取账套信息的值
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        string GetAccInfoVal(string orgId, string name);
    }
}
