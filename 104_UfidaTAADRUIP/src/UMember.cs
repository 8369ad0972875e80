/*
 * Page-script endpoints under the AJAX namespace "UMember" for the marketing-cloud feature. One
 * method reads the session's UserInfo to report whether the cloud app is open. The other asks the
 * member service to handle the purchase and turns the outcome or error into a small result object.
 */
using System;
using Ufida.T.EAP;
using Ufida.T.EAP.Interface;
using Ufida.T.AA.DR.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.SM.DTO;
using System.Web;
using Ufida.T.EAP.DataStruct;
using AjaxPro;

namespace Ufida.T.AA.DR.UIP
{
    [AjaxNamespace("UMember")]
    public class UMember
    {
        /// <summary>
        /// 判断微信营销云营销云开启状态
        /// </summary>
        /// <returns>返回bool，false-未订购</returns>
        [AjaxMethod]
        public bool GetWXYXOpenStatus()
        {
            Ufida.T.EAP.DataStruct.Context.UserInfo userInfo = (EAP.DataStruct.Context.UserInfo)EAP.DataStruct.Context.TPContext.Current.Session["UserInfo"];
            // True only when the session holds a UserInfo, its OpenCloudAppState is 1 and its
            // OrgId is not empty. Otherwise the method returns false.
            if (userInfo != null && userInfo.OpenCloudAppState == 1 && !string.IsNullOrEmpty(userInfo.OrgId))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 购买微信营销云产品
        /// </summary>
        /// <param name="orgId">集团id</param>
        /// <returns>返回是否打开成功的结果和返回消息</returns>
        [AjaxMethod]
        public object GetProductBuyInfoForWXYX(string orgId)
        {
            IMember memberService = ServiceFactory.getService() as IMember;
            bool isSuccess = true;
            string responseMessage = "";
            string linkUrl = "";

            //处理微信营销云购买信息
            try
            {
                // The orgId argument is not passed on; the service call takes no parameters.
                memberService.HandleWeChatMarketingBuyInfo();
            }
            catch (BusinessException err)
            {
                // For a business error the message is chosen in order: OperatingValue if set, then
                // the SysManage global resource named by the error code when that code contains
                // "SysManage", else the exception message. linkUrl stays empty.
                isSuccess = false;
                if (!string.IsNullOrEmpty(err.OperatingValue))
                {
                    responseMessage = err.OperatingValue;
                }
                else if (err.ErrorCode.Contains("SysManage"))
                {
                    responseMessage = HttpContext.GetGlobalResourceObject("SysManage", err.ErrorCode).ToString();
                }
                else
                {
                    responseMessage = err.Message;
                }

                linkUrl = "";
            }
            catch (Exception ex)
            {
                // Any other exception returns its own message with linkUrl set to "#".
                isSuccess = false;
                responseMessage = ex.Message;
                linkUrl = "#";
            }

            // The anonymous object returned to the caller always carries all three fields.
            return new { isSuccess = isSuccess, responseMessage = responseMessage, linkUrl = linkUrl };
        }
    }


}
