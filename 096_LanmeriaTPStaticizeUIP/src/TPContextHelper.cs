/*
 * Tells whether code runs inside a web server request and fetches the current user from TPContext.
 */
using System;
using System.Runtime.Remoting.Messaging;
using Ufida.T.EAP.DataStruct.Context;
// The remoting call context, not the one of Ufida.T.EAP.DataStruct.Context.
using CallContext = System.Runtime.Remoting.Messaging.CallContext;

namespace Lanmeria.TP.Staticize.UIP
{
    /// <summary>
    /// TP上下文件的辅助帮助类
    /// </summary>
    public class TPContextHelper
    { 
        public static bool IsWebServer()
        {
            bool isWeb =false;
            // A "c_u_i_d" value in the call context makes the answer false, whatever HttpContext
            // holds.
            if (CallContext.GetData("c_u_i_d") != null)
            {
                return false;//webApi服务不是webServer
            }
            AppDomain ad = AppDomain.CurrentDomain;            
            try
            {
                // Only a shadow-copying AppDomain that has a current HttpContext counts as a web
                // server; if this throws, the error is logged and the result stays false.
                if (ad.ShadowCopyFiles) isWeb = (System.Web.HttpContext.Current != null);
            }
            catch (Exception ex)
            {
                CallLoger.Add("Lanmeria.TP.Staticize.UIP.TPContextHelper:" + ex.Message);
            }
            return isWeb;
        }

        public static UserInfo GetCurrentUserInfo()
        {
            return TPContext.Current.User as UserInfo;
        }
    }
}
