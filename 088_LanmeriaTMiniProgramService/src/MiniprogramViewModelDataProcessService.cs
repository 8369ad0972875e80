/*
 * Serves voucher data to a mini program. Partners are found from a caller's mobile number, their
 * vouchers are listed, or the same data is written to an Excel workbook that is uploaded to object
 * storage. The service also reads and writes a customer memo and a signing confirmation, and
 * reports option values. ProcessRequest and ExportExcel resolve partner ids through
 * ProcessServiceBase.GetIdPartners, hand them to a ViewModelDataBP business object and put its
 * rows into a response. GetParams builds a dictionary of audit-flow flags and SCMOption values,
 * which list responses and GetParamDics return. Most public methods catch exceptions and turn them
 * into a Code and Message pair instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.Interface;
using System.Collections;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.DataStruct.Metadata;
using Ufida.T.EAP.DataStruct;
using Lanmeria.T.MiniProgram.BP;
using System.Web;
using System.IO;
using Ufida.T.EAP.Excel;
using Ufida.T.EAP.OSS.OSSHelper;
using Ufida.T.SM.Interface.Security;
using Ufida.T.EAP.Aop;
using Newtonsoft.Json;
using Ufida.T.SCM.Base;
using Aspose.Cells;
using Ufida.T.SCM.Base.Context;
using Ufida.T.EAP.Logging;

namespace Lanmeria.T.MiniProgram.Service
{
    /// <summary>
    /// Stateless apart from the logger: every public method builds new ViewModelDataBP or
    /// ViewModelService objects per call, so calls share no data through this class.
    /// </summary>
    public class MiniprogramViewModelDataProcessService : IMiniprogramViewModelDataProcessService
    {
        /// <summary>
        /// Every method logs through this one logger, which writes under the named log file with
        /// the service name as the logger category.
        /// </summary>
        private ILog logMgr = LogManager.GetLogger("miniProgramForLogistics.log", "MiniprogramViewModelDataProcessService");

        /// <summary>
        /// 判断单据是否有审批流
        /// </summary>
        /// <param name="MenuCode"></param>
        /// <returns></returns>
        private Boolean IsVoucherHasAuditFlow(String MenuCode)
        {
            // Looks up the menu code in the current business context's audit process table;
            // GetParams calls this once for each voucher code it reports.
            return BusinessContext.Current.AuditProcessTable[MenuCode];
        }

        /// <summary>
        /// 安全校验
        /// </summary>
        /// <param name="requestInfo"></param>
        private bool SecurityCheck(MiniProgramViewModelDataRequest requestInfo)
        {
            IInterceptService interceptService = ServiceFactory.getService<IInterceptService>();
            // All seven request fields are checked with the same second argument, 200, and each
            // result goes into a local, so every check runs before the results are combined.
            bool mobileIntercepted = interceptService.InterceptCheck(requestInfo.RequestMobile, 200);
            bool voucherStateIntercepted = interceptService.InterceptCheck(requestInfo.VoucherState, 200);
            bool shipStatusIntercepted = interceptService.InterceptCheck(requestInfo.ShipStatus, 200);
            bool voucherInStockStateIntercepted = interceptService.InterceptCheck(requestInfo.VoucherInStockState, 200);
            bool idBusinessTypeIntercepted = interceptService.InterceptCheck(requestInfo.IdBusinessType, 200);
            bool executeStateIntercepted = interceptService.InterceptCheck(requestInfo.ExecuteState, 200);
            bool partnerInfosIntercepted = interceptService.InterceptCheck(requestInfo.PartnerInfos, 200);
            // True means at least one field was intercepted; ProcessRequest treats true as a
            // rejection, not as a pass.
            return mobileIntercepted || voucherStateIntercepted || shipStatusIntercepted || voucherInStockStateIntercepted || idBusinessTypeIntercepted || executeStateIntercepted|| partnerInfosIntercepted;
        }

        /// <summary>
        /// 获取单据列表
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public MiniProgramResponse ProcessRequest(MiniProgramViewModelDataRequest requestInfo)
        {
            // The whole request is serialized to JSON and logged at Warn level so that the start
            // of each call is recorded with its input.
            logMgr.Warn("MiniprogramViewModelDataProcessService-ProcessRequest开始" + System.DateTime.Now.ToString() + "，入参对象{requestInfo:" + JsonConvert.SerializeObject(requestInfo) + "}");
            MiniProgramViewModelDataListResponse miniProgramViewModelDataListResponse = new MiniProgramViewModelDataListResponse();
            // Params is filled before the security check, so even a rejected response carries the
            // option dictionary; this call sits outside the try block, so an exception from
            // GetParams reaches the caller instead of becoming code 5002.
            miniProgramViewModelDataListResponse.Params = this.GetParams();
            // The security check also runs outside the try block; a rejected request returns code
            // 5001 with an empty data list and no PageInfo.
            if (this.SecurityCheck(requestInfo))
            {
                miniProgramViewModelDataListResponse.Code = "5001";
                miniProgramViewModelDataListResponse.Message = "请求参数安全校验不通过";
                logMgr.Warn("请求参数安全校验不通过");
                return miniProgramViewModelDataListResponse;
            }
            // Ensures the list is non-null, so a response with no matching vouchers carries an
            // empty list rather than null.
            if (miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses == null)
            {
                miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses = new List<MiniProgramViewModelDataResponse>();
            }

            try
            {
                // An empty or null mobile returns code 6001 before any partner lookup; this early
                // return skips the end-of-call log.
                if (string.IsNullOrEmpty(requestInfo.RequestMobile))
                {
                    miniProgramViewModelDataListResponse.Code = "6001";
                    miniProgramViewModelDataListResponse.Message = "获取到的往来单位手机号为空！";
                    return miniProgramViewModelDataListResponse;
                }
                //根据手机号查询返回往来单位集合
                List<string> idPartners = ProcessServiceBase.GetIdPartners(requestInfo.RequestMobile,requestInfo.VoucherTypeInfo?.Code);
                //获取往来单位集合不为空
                if (idPartners.Count <= 0)
                {
                    // Code 4001 when the mobile number maps to no partner. A null list from
                    // GetIdPartners would throw on Count and end as code 5002.
                    miniProgramViewModelDataListResponse.Code = "4001";
                    miniProgramViewModelDataListResponse.Message = "根据往来单位手机号未找到往来单位信息！";
                    return miniProgramViewModelDataListResponse;
                }

                //根据单据类型获取业务类
                var viewModelDataBP = new ViewModelDataBP().GetBP(requestInfo.VoucherTypeInfo?.Code);
                // IdPartners receives every partner found for the mobile, while IdPartner receives
                // the PartnerInfos value sent by the caller; both are set before FindData runs.
                viewModelDataBP.IdPartners = idPartners;
                viewModelDataBP.IdPartner = requestInfo.PartnerInfos;
                
                //单据总数
                int dataCount = 0;
                //获取的单据列表数据

                IList viewModelDatas = new ArrayList();
                // Only "pu02", compared case-insensitively, uses the FindData overload that
                // reports a total count separately from the returned rows; every other type counts
                // the returned rows. A null VoucherTypeInfo makes the comparison null == "pu02",
                // which is false, so it takes the else branch. A non-null VoucherTypeInfo with a
                // null Code throws in ToLower and ends as 5002.
                if (requestInfo.VoucherTypeInfo?.Code.ToLower() == "pu02")
                {
                    // Example: if 45 vouchers match and this page holds 10, dataCount becomes 45
                    // while the returned list has 10 entries.
                    viewModelDatas = viewModelDataBP.FindData(requestInfo, out dataCount);
                }
                else
                {
                    viewModelDatas = viewModelDataBP.FindData(requestInfo);
                    // Here the total equals the rows returned, so with 10 rows TotalCount is also
                    // 10.
                    dataCount = viewModelDatas != null ? viewModelDatas.Count : 0;
                }
                // A request without PageInfo yields PageSize 0 and PageIndex 0; TotalCount comes
                // from whichever counting branch ran above.
                PageInfo pageInfo = new PageInfo()
                {
                    PageSize = requestInfo.PageInfo != null ? requestInfo.PageInfo.PageSize : 0,
                    PageIndex = requestInfo.PageInfo != null ? requestInfo.PageInfo.PageIndex : 0,
                    TotalCount = dataCount,
                };
                // Convert runs only when rows exist; otherwise the empty list created earlier
                // stays in place.
                if (viewModelDatas != null && viewModelDatas.Count > 0)
                {
                    miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses = viewModelDataBP.Convert(requestInfo, viewModelDatas);
                }
              
                // Count is the number of converted responses, not the raw row count, and it is 0
                // if Convert returned null; in the pu02 example above Count would be 10 against a
                // TotalCount of 45.
                pageInfo.Count = miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses == null ? 0 : miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses.Count;
                miniProgramViewModelDataListResponse.PageInfo = pageInfo;
                // 2000 is the success code for the list call, unlike the "999" used by the update
                // and query methods below.
                miniProgramViewModelDataListResponse.Code = "2000";
                miniProgramViewModelDataListResponse.Message = "成功！";
            }
            catch (System.Exception ex)
            {
                // Any exception inside the try, whether from partner lookup, business object
                // selection, FindData or Convert, becomes code 5002; the inner exception is logged
                // as a separate entry so its stack is kept.
                miniProgramViewModelDataListResponse.Code = "5002";
                miniProgramViewModelDataListResponse.Message = "获取单据列表数据，服务器内部错误！";
                logMgr.Error("MiniprogramViewModelDataProcessService",ex);
                if (ex != null && ex.InnerException != null)
                {
                    logMgr.Error("MiniprogramViewModelDataProcessService", ex.InnerException);
                }

            }
            // Reached after success or the catch; the 6001 and 4001 early returns leave the method
            // before this line.
            logMgr.Warn("MiniprogramViewModelDataProcessService-ProcessRequest结束" + System.DateTime.Now.ToString());
            return miniProgramViewModelDataListResponse;
        }
        /// <summary>
        /// 根据单据类型获取，带有租户的获取单据详细数据
        /// </summary>
        /// <param name="bizCode"></param>
        /// <param name="VoucherCode"></param>
        /// <returns></returns>
        public MiniProgramResponse GetDataByNoMobile(string bizCode,string VoucherCode)
        {
            // Works without a mobile number: no partner ids are set and no security check or try
            // block is used, so an exception from Query reaches the caller, and Code and Message
            // stay at their defaults.
            MiniProgramViewModelDataListResponse miniProgramViewModelDataListResponse = new MiniProgramViewModelDataListResponse();
            MiniProgramViewModelDataRequest miniProgramViewModelDataRequests = new MiniProgramViewModelDataRequest();
            // The request carries only the type code, the voucher code and IsOrderShare set to
            // true; every other request field keeps its default value.
            miniProgramViewModelDataRequests.VoucherTypeInfo = new VoucherTypeInfo() { Code= bizCode };
            miniProgramViewModelDataRequests.VoucherCode = VoucherCode;
            miniProgramViewModelDataRequests.IsOrderShare = true;

            //根据单据类型获取业务类
            var viewModelDataBp = new ViewModelDataBP();
            //获取的单据列表数据
            miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses = viewModelDataBp.Query(miniProgramViewModelDataRequests);

            // The response holds whatever Query returned; PageInfo and Params are not filled here.
            return miniProgramViewModelDataListResponse;
        }
        /// <summary>
        /// 获取单据已拼装的Excel资料
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public string ExportExcel(MiniProgramViewModelDataRequest requestInfo)
        {
            // Unlike ProcessRequest, this method returns only the uploaded file's URL string. The
            // Code and Message set on the local response below are not returned, so every failure
            // shows up to the caller as an empty string.
            logMgr.Warn("MiniprogramViewModelDataProcessService-ProcessRequest开始" + System.DateTime.Now.ToString() + "，入参对象{requestInfo:" + JsonConvert.SerializeObject(requestInfo) + "}");
            MiniProgramViewModelDataListResponse miniProgramViewModelDataListResponse = new MiniProgramViewModelDataListResponse();
            miniProgramViewModelDataListResponse.Params = this.GetParams();
            string resultExcelURL = string.Empty;
            if (miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses == null)
            {
                miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses = new List<MiniProgramViewModelDataResponse>();
            }

            try
            {
                // No security check runs on this path; an empty mobile only sets code 6001 and
                // leaves resultExcelURL empty.
                if (string.IsNullOrEmpty(requestInfo.RequestMobile))
                {
                    miniProgramViewModelDataListResponse.Code = "6001";
                    miniProgramViewModelDataListResponse.Message = "获取到的往来单位手机号为空！";
                }
                else
                {
                    //根据手机号查询返回往来单位集合
                    List<string> idPartners = ProcessServiceBase.GetIdPartners(requestInfo.RequestMobile);
                    //获取往来单位集合不为空
                    if (idPartners.Count <= 0)
                    {
                        // No partners found leaves the URL empty; no workbook is built.
                        miniProgramViewModelDataListResponse.Code = "4001";
                        miniProgramViewModelDataListResponse.Message = "根据往来单位手机号未找到往来单位信息！";
                    }
                    else
                    {
                        //根据单据类型获取业务类
                        var viewModelDataBP = new ViewModelDataBP();
                        // Here the base ViewModelDataBP is used directly and only IdPartners is
                        // set. Query returns response rows in one step, so no Convert call or page
                        // info is involved.
                        viewModelDataBP.IdPartners = idPartners;
                        //获取的单据列表数据
                        miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses = viewModelDataBP.Query(requestInfo);

                        #region 获取单据解决方案
                        ViewModelService viewModelService  = new ViewModelService();
                        // The display solution for the voucher type decides the column titles and
                        // their order. A null VoucherTypeInfo throws here and ends in the catch
                        // with an empty URL.
                        ViewModelDisplaySolution viewModelDisplaySolution = viewModelService.GetSolution(requestInfo.VoucherTypeInfo.Code);

                        // The fixed sheet name is passed as actorName; the returned value is the
                        // storage URL, or empty if building the workbook failed.
                        resultExcelURL = ExportExcelWithAspose(miniProgramViewModelDataListResponse, viewModelDisplaySolution, "工作簿");
                        #endregion
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions thrown by the upload part of ExportExcelWithAspose also land here,
                // because that part has no catch of its own; resultExcelURL then stays empty.
                miniProgramViewModelDataListResponse.Code = "5002";
                miniProgramViewModelDataListResponse.Message = "获取单据列表数据，服务器内部错误！";
                logMgr.Error("MiniprogramViewModelDataProcessService", ex);
                if (ex != null && ex.InnerException != null)
                {
                    logMgr.Error("MiniprogramViewModelDataProcessService", ex.InnerException);
                }
            }
            logMgr.Warn("MiniprogramViewModelDataProcessService-ProcessRequest结束" + System.DateTime.Now.ToString());
            // Returns the URL assigned after a successful export, or the empty string it was
            // initialized to.
            return resultExcelURL;
        }
        /// <summary>
        /// aspose导出excel
        /// </summary>
        /// <param name="miniProgramViewModelDataListResponse"></param>
        /// <param name="solution"></param>
        /// <param name="actorName"></param>
        /// <returns></returns>
        public string ExportExcelWithAspose(MiniProgramViewModelDataListResponse miniProgramViewModelDataListResponse, ViewModelDisplaySolution solution, string actorName)
        {
            // The user info is read up front because the object storage helper at the end needs
            // the cloud user id and organization id.
            var userInfo = BusinessContext.Current.UserInfo;
            // HttpContext.Current is null outside an HTTP request, so this method can only run
            // while a web request is being served.
            var templatePath = HttpContext.Current.Server.MapPath("~") + "\\Templates";
            var resultExcelPath = string.Empty;
            // These status columns are left out of the header here, and the same list is passed to
            // SetCellValue so that data columns line up with the header.
            var ignoreColNames = "VoucherAuditState,VoucherSaleOutState,VoucherSaleInvoiceState,VoucherSaleState";
            AspExcel excel = new AspExcel();
            // A new GUID names both the local file and the storage object, so concurrent exports
            // do not write to the same path.
            string resultExcelName = Guid.NewGuid().ToString() + ".xlsx";
            if (miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses != null)
            {
                // The try covers only building and saving the workbook; the upload below sits
                // outside it.
                try
                {
                    resultExcelPath = templatePath + "\\" + resultExcelName;
                    Workbook workbook = new Workbook();
                    Worksheet worksheet = workbook.Worksheets[0];
                    worksheet.Name = actorName;

                    // Row 0 holds the header; colIndex counts only the columns actually written.
                    var rowIndex = 0;
                    var colIndex = 0;
                    var displayName = string.Empty;
                    var ignoreColumnsNames = ignoreColNames.Split(',');
                    foreach (ViewModelDisplayItem item in solution.items)
                    {
                        // A column is written only if its name is not in the ignore list and both
                        // canDisplay and display are true. Example: with five items, one named
                        // VoucherAuditState and one with display false, three titles go into
                        // columns 0 to 2 and colIndex ends at 3.
                        if (!ignoreColumnsNames.Contains(item.name))
                        {
                            if (item.canDisplay && item.display)
                            {
                                displayName = item.title;
                                worksheet.Cells[rowIndex, colIndex].PutValue(displayName);
                                Style titleStyle = excel.AddStyle("TitleStyle");
                                titleStyle.Font.IsBold = true;
                                titleStyle.Font.Name = "宋体";
                                worksheet.Cells[rowIndex, colIndex].SetStyle(titleStyle);
                                colIndex++;
                            }
                        }
                    }

                    // The content style is built after the header loop and applied to the
                    // worksheet cells through ApplyStyle; which properties take effect depends on
                    // the StyleFlag, which is left at its defaults.
                    Style contentStyle = workbook.Styles[workbook.Styles.Add()];
                    contentStyle.Font.Name = "Arial";
                    contentStyle.Font.Size = 10;

                    StyleFlag flag = new StyleFlag();
                    worksheet.Cells.ApplyStyle(contentStyle, flag);
                    // Data rows start at row 1, directly below the header.
                    rowIndex++;

                    // The business object is chosen by the solution's code, so row writing follows
                    // the same voucher type as the column layout. It receives colIndex, which
                    // equals the number of header columns.
                    var viewModelDataBP = new ViewModelDataBP().GetBP(solution.code);
                    viewModelDataBP.SetCellValue(rowIndex, colIndex, ignoreColumnsNames, worksheet, miniProgramViewModelDataListResponse, solution);

                    // Column widths are fitted after the data is written, so they account for both
                    // titles and values.
                    worksheet.AutoFitColumns();
                    resultExcelPath = System.IO.Path.GetFullPath(resultExcelPath);
                    // An existing file at the path is deleted before saving so that Save writes a
                    // fresh file.
                    if (File.Exists(resultExcelPath)) File.Delete(resultExcelPath);
                    workbook.Save(resultExcelPath);
                }
                catch (Exception ex)
                {
                    logMgr.Error("MiniprogramViewModelDataProcessService", ex);
                    // A build failure returns empty here, before any upload is attempted.
                    return string.Empty;
                }
            }
            OssPubBucketHelper ossHelper = new OssPubBucketHelper(userInfo.CloudUserId, userInfo.OrgId, "");
            string yearpath = System.DateTime.Now.Year.ToString();
            // The storage key has the form YYYY/YYYYMM/YYYYMMDD/<guid>.xlsx, with month and day
            // padded to two digits by ToString("00").
            string monthpath = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00");
            string daypath = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00");
            string path = yearpath + "/" + monthpath + "/" + daypath + "/" + resultExcelName;
            // The saved file is read back from disk and streamed to PutObject, whose return value
            // replaces the local path as the method's result.
            Stream stream = File.OpenRead(resultExcelPath);
            resultExcelPath = ossHelper.PutObject(path, stream, true);
            return resultExcelPath;
        }
        /// <summary>
        /// 更新客户备注
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public MiniProgramResponse UpdateBackCustmerMemo(MiniProgramUpdateCustomerMemoRequest requestInfo)
        {
            MiniProgramResponse response = new MiniProgramResponse();
            try
            {
                new ViewModelDataBP().UpdateBackCustomerMemo(requestInfo);
                // Code "999" is set whenever the business call returns without throwing.
                response.Code = "999"; //需要导致与云市场的MessageCode
                response.Message = "确认单据成功！";
            }
            catch (Exception ex)
            {
                // Any exception gives code 10108, with the voucher code and the exception message
                // in the text.
                response.Code = "10108";
                response.Message = string.Format("单据编号:{0} 写客户备注错误, 错误信息:{1}", requestInfo.VoucherCode, ex.Message);
            }
            return response;
        }
        
        /// <summary>
        /// 确认签收
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public MiniProgramResponse UpdateConfirmSigning(MiniProgramUpdateCustomerMemoRequest requestInfo)
        {
            MiniProgramResponse response = new MiniProgramResponse();
            try
            {
                string result = new ViewModelDataBP().UpdateConfirmSigning(requestInfo);
                response.Code = "999"; //需要导致与云市场的MessageCode
                // Maps the business result code to a message: "02" and "03" share one message. Any
                // other value leaves Message unset while Code stays "999".
                switch (result)
                {
                    case "00":
                        response.Message = "确认签收成功！";
                        break;
                    case "01":
                        response.Message = "单据为未生效状态，请检查！";
                        break;
                    case "02":
                    case "03":
                        response.Message = "物流信息显示未签收，无法更新物流状态！";
                        break;
                    case "04":
                        response.Message = "确认签收方法调用异常！";
                        break;

                }
            }
            catch (Exception ex)
            {
                // Uses the same failure code, 10108, as the memo update.
                response.Code = "10108";
                response.Message = string.Format("单据编号:{0} 确认签收错误, 错误信息:{1}", requestInfo.VoucherCode, ex.Message);
            }
            return response;
        }
        /// <summary>
        /// 获取客户备注
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public MiniProgramGetCustomerMemoResponse GetCustomerMemo(RequestBase requestInfo)
        {
            MiniProgramGetCustomerMemoResponse response = new MiniProgramGetCustomerMemoResponse();
            try
            {
                // The memo comes straight from the business object; on an exception CustomerMemo
                // keeps its default and code 10109 is returned.
                response.CustomerMemo = new ViewModelDataBP().GetCustomerMemo(requestInfo);
                response.Code = "999"; //需要导致与云市场的MessageCode
                response.Message = "获取客户备注成功！";
            }
            catch (Exception ex)
            {
                response.Code = "10109";
                response.Message = string.Format("单据编号:{0} 获取客户备注报错, 错误信息:{1}", requestInfo.VoucherCode, ex.Message);
            }
            return response;
        }
        /// <summary>
        /// 判断单据是否可更新
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public MiniProgramGetParamDicsResponse IsVoucherCanUpdate(RequestBase requestInfo)
        {
            MiniProgramGetParamDicsResponse response = new MiniProgramGetParamDicsResponse();
            try
            {
                response.Params = new Dictionary<string, object>();
                // The dictionary holds a single key, IsVoucherCanUpdate, with the business
                // object's answer for this request.
                response.Params.Add("IsVoucherCanUpdate", new ViewModelDataBP().IsVoucherCanUpdate(requestInfo));
                response.Code = "999"; //需要导致与云市场的MessageCode
                response.Message = "IsVoucherCanUpdate成功！";
            }
            catch (Exception ex)
            {
                response.Code = "10109";
                response.Message = string.Format("IsVoucherCanUpdate成功报错, 错误信息:单据编码{0}，错误信息:{1}", requestInfo.VoucherCode, ex.Message);
            }
            return response;
        }
        /// <summary>
        /// 获取系统启用状态
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public MiniProgramGetIsEnabledLogisticsResponse IsEnabledLogistics(RequestBase requestInfo)
        {
            MiniProgramGetIsEnabledLogisticsResponse response = new MiniProgramGetIsEnabledLogisticsResponse();
            try
            {
                // Reads the same SM/LM option that GetParams reports as IsEnabledLM.
                response.IsEnabledLogistics = SCMOption.GetAccValue("SM", "LM");
                response.Code = "999"; //需要导致与云市场的MessageCode
                response.Message = "获取物流启用状态成功！";
            }
            catch (Exception ex)
            {
                response.Code = "10109";
                response.Message = string.Format(" 获取物流启用状态报错, 错误信息:{0}", ex.Message);
            }
            return response;
        }
        /// <summary>
        /// 获取动态选项（参数）字典信息（包括：业务流程、数量精度等）
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public MiniProgramGetParamDicsResponse GetParamDics(MiniProgramGetParamDicsRequestBase requestInfo)
        {
            MiniProgramGetParamDicsResponse response = new MiniProgramGetParamDicsResponse();
            try
            {
                // Returns the same dictionary that ProcessRequest attaches to list responses, so
                // the client can read options without requesting a list.
                response.Params = this.GetParams();
                response.Code = "999"; //需要导致与云市场的MessageCode
                response.Message = "执行MiniProgramGetParamDicsResponse成功！";
            }
            catch (Exception ex)
            {
                response.Code = "10109";
                response.Message = string.Format(" MiniProgramGetParamDicsResponse报错, 错误信息:{0}", ex.Message);
            }
            return response;
        }

        private Dictionary<string, object> GetParams()
        {
            // Each key is added once; Dictionary.Add would throw on a repeated key, so adding a
            // key twice would make every caller of GetParams fail.
            Dictionary<string, object> Params = new Dictionary<string, object>();
            // The seven audit-flow flags come from IsVoucherHasAuditFlow; the remaining entries
            // are raw SCMOption values.
            Params.Add("SA01", this.IsVoucherHasAuditFlow("SA01"));//sale order
            Params.Add("SA03", this.IsVoucherHasAuditFlow("SA03"));
            Params.Add("SA04", this.IsVoucherHasAuditFlow("SA04"));//sale out
            Params.Add("ST1021", this.IsVoucherHasAuditFlow("ST1021"));//wjgyd
            Params.Add("PU02", this.IsVoucherHasAuditFlow("PU02"));//增加采购订单的审批流
            Params.Add("PU03", this.IsVoucherHasAuditFlow("PU03"));//采购入库的审批流
            Params.Add("XT70", this.IsVoucherHasAuditFlow("XT70"));//物流订单
            Params.Add("IsEnabledLM", SCMOption.GetAccValue("SM", "LM"));
            Params.Add("IsSAMergeFlow", SCMOption.GetAccValue("SA", "SAWorkflow"));
            //增加是否启用采购业务流程
            Params.Add("IsPUWorkflow", SCMOption.GetAccValue("PU", "PUWorkflow"));

            //增加是否协同生成采购入库单
            Params.Add("IsAutoGeneratorForPartnerCollaboration", SCMOption.GetAccValue("PU", "IsAutoGeneratorForPartnerCollaboration"));
            //增加是否启用协同采购订单生成采购入库单
            Params.Add("AutoGeneratorFromPurchaseOrderForPCollaboration", SCMOption.GetAccValue("PU", "AutoGeneratorFromPurchaseOrderForPCollaboration"));
            #region 数量精度
            Params.Add("QuantityPrecision", SCMOption.GetAccValue("UA", "QuantityPrecision"));//数量精度
            Params.Add("IsControlQuantityValidDecimal", SCMOption.GetAccValue("SM", "IsControlQuantityValidDecimal"));//是否控制数量有效小数位
            #endregion

            #region 单价精度
            Params.Add("PriceIntegeration", SCMOption.GetAccValue("UA", "PriceIntegeration"));//是否价格精度参考原币金额格式
            Params.Add("PricePrecision", SCMOption.GetAccValue("UA", "PricePrecision"));//单价精度
            Params.Add("IsControlPriceValidDecimal", SCMOption.GetAccValue("SM", "IsControlPriceValidDecimal"));//是否控制数量有效小数位
            #endregion

            #region 根据单据参考设置的单据担当正式发货单的生成依据
            // LMDeliverFromVoucher is added only when logistics is enabled, so the key is missing
            // entirely when it is off and clients must handle that.
            if (SCMOption.GetAccValue("SM", "LM") == "1")  //判断物流启用
            {
                // The options are checked in order and the first one equal to "1" wins. Example:
                // if both LMDeliverFromSaleDeliver and LMDeliverFromSaleOrder are "1", the value
                // is "SA04".
                if (SCMOption.GetAccValue("LM", "LMDeliverFromSaleDeliver") == "1") //根据发货单生成正式发货单
                {
                    Params.Add("LMDeliverFromVoucher", "SA04");
                }
                else if (SCMOption.GetAccValue("LM", "LMDeliverFromSaleDispatch") == "1")//根据销售出库单生成正式发货单
                {
                    Params.Add("LMDeliverFromVoucher", "ST1021");
                }
                else if (SCMOption.GetAccValue("LM", "LMDeliverFromSaleOrder") == "1") //根据销售订单生成正式发货单
                {
                    Params.Add("LMDeliverFromVoucher", "SA03");
                }
                else               //无
                {
                    // With logistics on but none of the three options set, the value is the
                    // literal string "NULL", not a null reference.
                    Params.Add("LMDeliverFromVoucher", "NULL");
                }
            }
            #endregion

            // The dictionary is returned to list responses and GetParamDics.
            return Params;
        }
    }
}
