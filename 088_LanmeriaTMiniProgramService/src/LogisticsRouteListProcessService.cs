/*
 * Answers a logistics tracking list request by one of two routes chosen from its distribution
 * mode. Self distribution is delegated to the ITransportDistribution service from ServiceFactory,
 * and its result is returned as is. Any other mode is treated as third-party logistics: the
 * requester's mobile is resolved to partner ids through ProcessServiceBase.GetIdPartners, and
 * LogisticsRouteListBP queries the rows for those partners. Outcomes are reported through string
 * codes on the response: 2000 success, 6001 empty mobile, 4001 no partner found and 5003 any
 * exception.
 */
using Lanmeria.T.MiniProgram.BP;
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Aop;
using Ufida.T.LM.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.EAP.SystemObject;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace Lanmeria.T.MiniProgram.Service
{
    public class LogisticsRouteListProcessService : ILogisticsRouteListProcessService
    {
        /// <summary>
        /// Per-instance logger writing to the shared miniProgramForLogistics.log file; the steps
        /// here log at Warn level and exceptions at Error level.
        /// </summary>
        ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", "LogisticsRouteListProcessService");
        public LogisticsRouteListProcessService()
        {
        }

        #region 实现接口

        /// <summary>
        /// 物流跟踪列表数据请求处理
        /// </summary>
        /// <param name="requestInfo">物流跟踪列表数据请求model</param>
        /// <returns>物流跟踪列表数据返回model</returns>
        public LogisticsRouteListResponse ProcessRequest(LogisticsRouteListRequest requestInfo)
        {
            logMgr.Warn("LogisticsRouteListProcessService-ProcessRequest开始" + DateTime.Now.ToString() + "，入参对象{requestInfo:" + JsonConvert.SerializeObject(requestInfo) + "}");
            LogisticsRouteListResponse rsp = new LogisticsRouteListResponse();
            // The detail list is made non-null up front so the error and not-found paths still
            // return an empty list rather than null.
            if (rsp.LogisticsRouteListDetailResponses == null)
            {
                rsp.LogisticsRouteListDetailResponses = new List<LogisticsRouteListDetailResponse>();
            }
            try
            {
                //判断供应链拿什么来找到指定的对外物流配送接口解析器，并且把当前的接口参数给下方的接口解析器调用
                if (requestInfo.DistributionMode == "SelfDistribution")
                {
                    //如果是自配送的，那么从业务<<-->配送实体的映射关系中去找到物流的的接口解析器，然后来做对应的解析
                    logMgr.Warn("LogisticsRouteListProcessService-ProcessRequest进入自配送");
                    // The delegated result is cast with as, so a service result of another type
                    // comes back as null; this early return also skips the closing log line.
                    return ServiceFactory.getService<ITransportDistribution>().GetLogisticsStatus(requestInfo) as LogisticsRouteListResponse;
                }
                else
                {
                    logMgr.Warn("LogisticsRouteListProcessService-ProcessRequest进入三方物流");
                    #region 三方物流
                        if (string.IsNullOrEmpty(requestInfo.RequestMobile))
                        {
                            rsp.Code = "6001";
                            rsp.Message = "获取到的往来单位手机号为空！";

                        }
                        else
                        {
                            //根据手机号码获取往来单位信息
                            List<string> idPartners = ProcessServiceBase.GetIdPartners(requestInfo.RequestMobile);
                            //如果没找到则提示友好信息
                            if (idPartners.Count <= 0)
                            {
                                rsp.Code = "4001";
                                rsp.Message = "根据往来单位手机号未找到往来单位信息！";
                            }
                            else
                            {                                
                                rsp.LogisticsRouteListDetailResponses = (new LogisticsRouteListBP()).Query(requestInfo, idPartners);
                                // Count is the number of rows in the list the BP returned, not a
                                // grand total: with PageSize 20, PageIndex 2 and 15 rows returned,
                                // Count is 15. A request without PageInfo gets a response without
                                // one.
                                if (requestInfo.PageInfo != null)
                                {                      
                                    PageInfo page = new PageInfo()
                                    {
                                        PageSize = requestInfo.PageInfo.PageSize,
                                        PageIndex = requestInfo.PageInfo.PageIndex,
                                        Count = (rsp.LogisticsRouteListDetailResponses == null) ? 0 : rsp.LogisticsRouteListDetailResponses.Count,
                                    };
                                    rsp.PageInfo = page;
                                }
                                rsp.Code = "2000";
                                rsp.Message = "成功！";
                            }
                        }
                    #endregion
                }               
            }
            catch (Exception ex)
            {
                // Any exception lands here, including the one raised by a null requestInfo when
                // DistributionMode is read; the caller gets code 5003, and both the exception and
                // its inner exception are logged.
                rsp.Code = "5003";
                rsp.Message = "获取物流跟踪列表数据，服务器内部错误！";
                logMgr.Error("MiniprogramViewModelDataProcessService", ex);
                if (ex != null && ex.InnerException != null)
                {
                    logMgr.Error("MiniprogramViewModelDataProcessService", ex.InnerException);
                }
            }
            logMgr.Warn("LogisticsRouteListProcessService-ProcessRequest结束" + DateTime.Now.ToString());
            return rsp;
        }
        #endregion

    }
}
