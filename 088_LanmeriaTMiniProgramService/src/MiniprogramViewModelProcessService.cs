/*
 * Returns the display solution that the mini program uses for a voucher type, wrapped in a
 * response with a status code and message.
 */
using System;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.DataStruct.Metadata;
using Lanmeria.T.MiniProgram.BP;
using Ufida.T.SCM.Base;
using Ufida.T.EAP.Logging;
using Newtonsoft.Json;

namespace Lanmeria.T.MiniProgram.Service
{
    public class MiniprogramViewModelProcessService : IMiniprogramViewModelProcessService
    {
        private ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", "MiniprogramViewModelProcessService");

        /// <summary>
        /// 获取模板解决方案
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public MiniProgramResponse ProcessRequest(MiniProgramViewModelRequest requestInfo)
        {
            // The request is logged as JSON at Warn level, with matching start and end entries.
            logMgr.Warn("MiniprogramViewModelProcessService-ProcessRequest开始" + System.DateTime.Now.ToString() + "，入参对象{requestInfo:" + JsonConvert.SerializeObject(requestInfo) + "}");
            MiniProgramViewModelResponse viewModelResponse = new MiniProgramViewModelResponse();
            try
            {
                // An empty or null VoucherTypeCode falls back to the miniprogramTemplate solution.
                // The service is obtained from ServiceFactory rather than constructed here.
                ViewModelDisplaySolution viewModelDisplaySolution = ServiceFactory.getService<IViewModelService>().GetSolution(string.IsNullOrEmpty(requestInfo.VoucherTypeCode) ? "miniprogramTemplate" : requestInfo.VoucherTypeCode);
                viewModelResponse.ViewModelDisplaySolution = viewModelDisplaySolution;
                viewModelResponse.Code = "2000";
                viewModelResponse.Message = "成功！";
            }
            catch (Exception ex)
            {
                // Any failure, including from the service lookup, becomes code 5001 with no
                // solution attached. The exception and any inner exception are logged as separate
                // entries.
                viewModelResponse.Code = "5001";
                viewModelResponse.Message = "获取模板，服务器内部错误！";
                logMgr.Error("MiniprogramViewModelProcessService异常",ex);
                if(ex != null && ex.InnerException != null)
                {
                    logMgr.Error("MiniprogramViewModelProcessService异常", ex.InnerException);
                }
            }
            logMgr.Warn("MiniprogramViewModelProcessService-ProcessRequest结束" + System.DateTime.Now.ToString());
            return viewModelResponse;
        }
    }
}
