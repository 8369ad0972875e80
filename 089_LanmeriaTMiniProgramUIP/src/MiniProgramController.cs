/*
 * Web API controller that exposes GET and POST actions over view-model display solutions,
 * mini-program invites and the state of the cloud app. Each action creates a ResultBase, gets a
 * service from ServiceFactory, passes the request values to it and puts any return value into
 * Data. POST bodies arrive as JSON text and are turned into model objects with Newtonsoft.Json
 * before they reach the service. Exceptions raised inside the try blocks are caught and written
 * onto the same ResultBase as an error code and message, so the caller reads success or failure
 * from the result object rather than from an HTTP fault.
 */
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.Model.Json;
using Lanmeria.T.WCB.Interface;
using Lanmeria.TP.EAP.Cloud.DTO;
using Lanmeria.TP.EAP.Cloud.Interface;
using Lanmeria.TP.Web.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;


namespace Lanmeria.T.MiniProgram.UIP
{
    /// <summary>
    /// Holds no fields, so no state is shared between actions and each call gets its service again
    /// from ServiceFactory.
    /// </summary>
    public class MiniProgramController : TApiControllerBase
    {
        [HttpGet]
        public ResultBase GetMetaData()
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                // The untyped getService result is cast with as, and the service to use is chosen
                // by the cast.
                IViewModelService service = ServiceFactory.getService() as IViewModelService;
                // Uses the fixed solution code "miniprogramTemplate", keeps only items with
                // canDisplay and sorts them by position in ascending order. If the positions are
                // 3, 1 and 2 and the item at 1 is hidden, the result is 2 then 3. No ToList is
                // applied, so Data holds a lazy sequence that is enumerated when the result is
                // serialized.
                resultBase.Data = service.GetSolution("miniprogramTemplate").items.Where(t => t.canDisplay).OrderBy(t => t.position);
            }
            catch (Exception ex)
            {
                // Data stays unset and the exception message becomes the error text. Every catch
                // in this controller follows the same pattern.
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        [HttpGet]
        public ResultBase HasInviteAuth(int partnerType)
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                var service = ServiceFactory.getService() as IDataReportService;
                // partnerType is passed through unchanged, and the service's answer becomes Data.
                resultBase.Data = service.HasInviteAuth(partnerType);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        [HttpGet]
        public ResultBase GetMetaDataByTemplateCode(string code)
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                IViewModelService service = ServiceFactory.getService() as IViewModelService;
                // Unlike GetMetaData, the solution to load is chosen by the caller's code.
                ViewModelDisplaySolution solution = service.GetSolution(code);
                // Filters and orders the items, then writes them back as a materialized list. This
                // changes the solution object that the service returned.
                solution.items = solution.items.Where(t => t.canDisplay).OrderBy(t => t.position).ToList();
                // executedInfos gets the same canDisplay filter and position order, so both
                // collections come back trimmed in the same way.
                solution.executedInfos = solution.executedInfos.Where(t => t.canDisplay).OrderBy(t => t.position).ToList();
                resultBase.Data = solution;
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        [HttpPost]
        public ResultBase Update([TComplexObj] string id, [TComplexObj] string dispaly)
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                IViewModelService service = ServiceFactory.getService() as IViewModelService;
                service.Update(id, dispaly);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        [HttpPost]
        public ResultBase UpdateBatch([FromBody] string jsonList)
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                // The body is a single string that holds JSON text for a list of display items.
                // Malformed JSON throws here, before any service call, and is reported through the
                // catch.
                List<ViewModelDisplayItem> list = JsonConvert.DeserializeObject<List<ViewModelDisplayItem>>(jsonList);

                IViewModelService service = ServiceFactory.getService() as IViewModelService;
                // Calls the list overload of Update, not the one that takes an id and a display
                // value.
                service.Update(list);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        [HttpPost]
        public ResultBase UpdateSolution([FromBody] string jsonList)
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                // The whole solution is deserialized from the body and sent to the service as one
                // object.
                ViewModelDisplaySolution solution = JsonConvert.DeserializeObject<ViewModelDisplaySolution>(jsonList);
                // Gets the service through the generic getService instead of an as cast.
                ServiceFactory.getService<IViewModelService>().UpdateSolution(solution);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        [HttpPost]
        public ResultBase SaveInvite([FromBody] string jsonStr)
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                // Reads one invite from the JSON body. SaveBatchInvite takes a list instead.
                MiniProgramInvite invite = JsonConvert.DeserializeObject<MiniProgramInvite>(jsonStr);
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                service.Save(invite);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }
            return resultBase;
        }

        [HttpPost]
        public ResultBase SaveBatchInvite([FromBody] string jsonStr)
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                // The body must be a JSON array, and the whole list is handed to SaveBatch in one
                // call.
                List<MiniProgramInvite> list = JsonConvert.DeserializeObject<List<MiniProgramInvite>>(jsonStr);
                var service = ServiceFactory.getService() as IMiniProgramInviteService;
                service.SaveBatch(list);

            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }
            return resultBase;
        }

        [HttpPost]
        public ResultBase ValidInvites([FromBody] string jsonStr)
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                List<MiniProgramInvite> list = JsonConvert.DeserializeObject<List<MiniProgramInvite>>(jsonStr);
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                // Data carries whatever validation result the service returns for the list.
                // Nothing is saved in this action.
                resultBase.Data = service.ValidInvites(list);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }
            return resultBase;
        }

        [HttpPost]
        public ResultBase Invite([FromBody] string jsonStr)
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                // list starts as null, so an empty or missing body skips deserialization.
                List<MiniProgramInvite> list = null;
                if (!string.IsNullOrEmpty(jsonStr))
                {
                    list = JsonConvert.DeserializeObject<List<MiniProgramInvite>>(jsonStr);
                }
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                // When the body was null or empty, Invite receives a null list. What that means is
                // left to the service.
                service.Invite(list);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }
            return resultBase;
        }

        [HttpGet]
        public ResultBase GetInvites()
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                // The parameterless overload returns every invite with no paging.
                resultBase.Data = service.GetAll();
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }
            return resultBase;
        }

        /// <summary>
        /// Overload of GetInvites with paging, sorting and filters. status defaults to -1 when the
        /// query string leaves it out.
        /// </summary>
        [HttpGet]
        /// <summary>
        /// 查询邀请列表 分页查询
        /// </summary>
        public ResultBase GetInvites(int pageSize, int pageIndex, string sortField, string sortOrder, string partnerType, int status = -1)
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                int total = 0;
                // The service fills total through the out parameter while it returns one page. The
                // starting 0 is what remains if the call throws.
                resultBase.Data = service.GetAll(pageSize, pageIndex, out total, sortField, sortOrder, partnerType, status);
                // Total is set only after the page query succeeds, so a failed call leaves Total
                // untouched.
                resultBase.Total = total;
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }
            return resultBase;
        }
        [HttpGet]
        /// <summary>
        /// 查询邀请列表 分页查询
        /// </summary>
        public ResultBase GetInvitesByMobile(int pageSize, int pageIndex, string sortField, string sortOrder, string partnerType, string mobile, int status = -1)
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                int total = 0;
                // Same as the paged GetInvites, with mobile added as a filter.
                resultBase.Data = service.GetAllByMobile(pageSize, pageIndex, out total, sortField, sortOrder, partnerType, mobile, status);
                resultBase.Total = total;
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }
            return resultBase;
        }
        [HttpGet]
        public ResultBase DeleteInvite(string id)
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                service.Delete(id);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }
            return resultBase;
        }

        [HttpPost]
        public ResultBase IsExist([FromBody] string jsonStr)
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                MiniProgramInvite invite = JsonConvert.DeserializeObject<MiniProgramInvite>(jsonStr);
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                // Data is the service's answer about whether the deserialized invite already
                // exists.
                resultBase.Data = service.IsExist(invite);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }
            return resultBase;
        }

        [HttpGet]
        public ResultBase OpenApp()
        {
            // Returns a new ResultBase without calling any service.
            return new ResultBase();
        }
        [HttpGet]
        public ResultBase IsOpenCloudApp()
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                ICloudAppService cloudAppService = ServiceFactory.getService() as ICloudAppService;
                // The cloud app state is read first and is compared with USING below.
                CloudAppStateEnum cloudAppState = cloudAppService.GetCloudAppState();
                ICollaborationAppService collaborationAppService = ServiceFactory.getService() as ICollaborationAppService;
                // Gets the current user's cloud app relation, whose AccessToken is read on the
                // next line.
                UserAppRelationDTO appRelationDTO = collaborationAppService.GetCurCloudUserAppDTO();
                var accessToken = appRelationDTO.AccessToken;
                // The current context user is cast to the Ufida UserInfo type to reach
                // CloudUserId.
                Ufida.T.EAP.DataStruct.Context.UserInfo userInfo = TPContext.Current.User as Ufida.T.EAP.DataStruct.Context.UserInfo;
                // All three conditions must hold for true: the app is in use, the user has a cloud
                // user id, and the access token is not empty.
                if (cloudAppState == CloudAppStateEnum.USING && !string.IsNullOrEmpty(userInfo.CloudUserId) && !string.IsNullOrEmpty(accessToken))
                {
                    resultBase.Data = true;
                }
                else
                {
                    resultBase.Data = false;
                }

            }
            catch (Exception)
            {
                // Any exception gives false, never a partial answer.
                resultBase.Data = false;
                // The caught exception's own message is dropped. A fixed message tells the user
                // that the account is not a cloud account or is not in the cloud enterprise, and
                // asks them to get an invite through the collaboration menu.
                string errorMsg = "当前账号不是畅捷通账号或不在云企业中，请联系账套主管在'协同办公'->'邀请同事'菜单中将当前账号邀请进云企业";
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, errorMsg);
            }
            return resultBase;
        }
        [HttpGet]
        public ResultBase IsOverInvitelimitByOnceCall()
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                // Forwards to the service's check of the per-call invite limit and returns its
                // result as Data.
                resultBase.Data = service.IsOverInvitelimitByOnceCall();
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;

        }

        [HttpGet]
        public ResultBase GetAccValue(string SysId, string Name)
        {
            ResultBase resultBase = new ResultBase();
            try
            {
                IMiniProgramInviteService service = ServiceFactory.getService() as IMiniProgramInviteService;
                // SysId and Name are passed to the service as they arrive, and the value it
                // returns becomes Data.
                resultBase.Data = service.GetAccValue(SysId,Name);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;

        }
    }
}
