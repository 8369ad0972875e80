/*
 * Provides AjaxPro endpoints for the member interface settings page. Each method resolves a
 * service through ServiceFactory.getService(), casts it to the needed interface and returns that
 * service's result, storing nothing between calls. GetHoldFunctionAuth adds a guard on the current
 * user. The IMember and IWeChatMarketing methods pass their arguments through unchanged.
 */
using System.Web;
using System.Web.Services;
using AjaxPro;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Util;
using Ufida.T.BAP.Base;

using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.AA.DR.Interface;

namespace Ufida.T.CodeBehind.DR.Member.UMemberInterfaceSetting
{
    [AjaxNamespace("UMemberInterfaceSetting")]
    public class UMemberInterfaceSetting
    {
        [AjaxMethod]
        public bool GetHoldFunctionAuth(string menucode, string functionName)
        {
            Ufida.T.EAP.Privilege.Interface.IHoldFunctionAuthService serv = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.EAP.Privilege.Interface.IHoldFunctionAuthService;
            // Defaults to false, so a request with a null or empty user ID is denied without
            // calling the service.
            bool bResult = false;
            // Holds the user ID despite the variable name, and that ID is what IsHasAuth receives.
            string userName = BusinessContext.Current.UserInfo.UserID;

            if (!string.IsNullOrEmpty(userName))
            {
                bResult = serv.IsHasAuth(userName, menucode, functionName);
                
            }
            return bResult;
        }

        [AjaxMethod]
        public string GetidentifyingCode(string phone)
        {
            IMember service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IMember;
            // The phone value is forwarded as given, with no format check here.
            return service.GetidentifyingCode(phone);
        }

        [AjaxMethod]
        public string GetToken(string identifyingCode, string phone, string verify_key)
        {
            IMember service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IMember;
            // Forwards all three values unchanged. Nothing here checks them against an earlier
            // GetidentifyingCode call.
            return service.GetToken(identifyingCode, phone, verify_key);
        }
        [AjaxMethod]
        public Ufida.T.ME.DTO.WeChatMarketingEntity GetOpenInfo()
        {
            IWeChatMarketing service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IWeChatMarketing;
            return service.GetOpenInfo();
        }
        [AjaxMethod]
        public Ufida.T.ME.DTO.WeChatMarketingOpenResult Open(Ufida.T.ME.DTO.WeChatMarketingEntity openInfo)
        {
            IWeChatMarketing service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IWeChatMarketing;
            // Open and Close return the service's result object as is.
            return service.Open(openInfo);
        }
        [AjaxMethod]
        public Ufida.T.ME.DTO.WeChatMarketingOpenResult Close()
        {
            IWeChatMarketing service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IWeChatMarketing;
            return service.Close();
        }

        [AjaxMethod]
        public System.Collections.Generic.List<Ufida.T.ME.DTO.WeChatMarketingEntity> GetOrgAliaNameList(Ufida.T.ME.DTO.WeChatMarketingEntity openInfo)
        {
            IWeChatMarketing service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IWeChatMarketing;
            // The entity passed in is handed straight to the service.
            return service.GetOrgAliaNameList(openInfo);
        }
    }
    
}
