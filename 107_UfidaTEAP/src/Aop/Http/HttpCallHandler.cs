/*
 * Serves an HTTP endpoint that checks the caller's login from the user and password query
 * parameters, then passes the raw request body to HttpServiceHandler for a service call. A request
 * with loginCuid only performs the login check, writes "success" or an error text, and ends the
 * response. Other requests go through CheckUser. They then read the query string and the body, log
 * details parsed from the body's length-prefixed layout, and call invokeAndSend; if that fails,
 * the exception message is written instead. Because the class implements IRequiresSessionState,
 * session state is available during the request.
 */
using System;
using System.Text;
using System.Web;
using Ufida.T.EAP.Aop.Encrypt;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.DataStruct.Context;
using System.Runtime.Serialization.Formatters.Binary;
using Ufida.T.EAP.Service.Handler;
using Ufida.T.EAP.Aop.Log.SM;
using Ufida.T.EAP.Aop.Log;

namespace Ufida.T.EAP.Aop.Http
{
    public class HttpCallHandler :  IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public ILog log = LogManager.GetLogger(typeof(HttpCallHandler));

        private bool CheckUser(HttpContext context, out string message)
        {
            message = "";
            string ip = context.Request.UserHostAddress;
            StringBuilder builder = new StringBuilder();
            // "/n" adds the two characters slash and n to the log text, not a line break.
            builder.Append(IPElineIntAndString.ipLongToAddrString(IPElineIntAndString.ipAddrStringToLong(ip))).Append("/n user request login");
            log.Debug(builder.ToString());

            string user ="";
            string password="";
            // A missing parameter stays an empty string, which the overload below treats as a
            // failed check.
            if (context.Request.QueryString != null)
            {
                if (context.Request.QueryString["user"] != null)
                    user = context.Request.QueryString["user"];
                if (context.Request.QueryString["password"] != null)
                    password = context.Request.QueryString["password"];
            }
          
            return CheckUser(user, password, out message);
        }

        private bool CheckUser(string user, string password, out string message)
        {
            message = "";
            // A blank or whitespace-only user or password fails without calling the login service.
            // Otherwise only LoginStatus.Success passes, and the login message goes back to the
            // caller.
            if (user != null && user.Trim().Length > 0 && password != null && password.Trim().Length > 0)
            {
                Ufida.T.EAP.Portal.login.L_login_impl point = new Ufida.T.EAP.Portal.login.L_login_impl();
                if (point.login(user, password, out message) == LoginStatus.Success)
                    return true;
                log.Debug("error:check user/password failed");
                return false;
            }
            else
            {
                log.Debug("error:check user/password failed");
                return false;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            string user = "";
            string password="";
            bool hasChecked = false;
            if (context.Request.QueryString != null)
            {
                if (context.Request.QueryString["user"] != null)
                    user = context.Request.QueryString["user"];
                if (context.Request.QueryString["password"] != null)
                    password = context.Request.QueryString["password"];
                // With loginCuid present the request only checks the login. It replies "success",
                // or "error," followed by the login message or "without userInfo", and no service
                // is invoked.
                if (context.Request.QueryString["loginCuid"] != null)
                {
                    //login cuid;

                    hasChecked = true;
                    if (user != null && user.Trim().Length > 0 && password != null && password.Trim().Length > 0)
                    {
                        Ufida.T.EAP.Portal.login.L_login_impl point = new Ufida.T.EAP.Portal.login.L_login_impl();
                        string message = "";

                        if (point.login(user, password, out message) == LoginStatus.Success)
                        {
                            context.Response.Write("success");
                            context.Response.End();
                        }
                        else
                        {
                            context.Response.Write("error,"+message);
                            context.Response.End();
                        }
                    }
                    else
                    {
                        context.Response.Write("error,without userInfo");
                        context.Response.End();
                    }
                    return;
                }
            }
            if(!hasChecked)
            {
                string message;
                // A failed check writes the error with the login message and returns without
                // reading the body or calling a service.
                if (!CheckUser(context, out message))
                {
                    context.Response.Write("error,"+message+",checkCode:201007121755");
                    return;
                }
            }

            System.Collections.Specialized.NameValueCollection values = context.Request.QueryString;
            string cuid = "";
            string className = "";
            string methodName = "";
            string cuidValue = "";
            string interfaceName="";
            if (values != null)
            {

                // cuid is built by adding "NAME" to the cuid parameter, or is just "NAME" when the
                // parameter is missing. That built name is then looked up as a parameter itself;
                // for example, "?cuid=Order&OrderNAME=X" gives cuid "OrderNAME" and className "X".
                if (values["cuid"] != null)
                    cuidValue = values["cuid"];//call cuid
                if (values["cuid"]+"NAME" != null)
                    cuid = values["cuid"] + "NAME";
                if (values[cuid] != null)
                    className = values[cuid];
                if (values["method"] != null)
                    methodName = values["method"];
                if (values["interface"] != null)
                    interfaceName = values["interface"];
            }
            
            byte[] args;
            // The buffer is sized to the whole body, and the body is read from its start. The
            // length is converted to int through its string form.
            args = new byte[context.Request.InputStream.Length];
            context.Request.InputStream.Read(args, 0, int.Parse(context.Request.InputStream.Length + ""));
            
            string ip = context.Request.UserHostAddress;

            #region log
            UserInfo info = (UserInfo)User.GetUserWithoutLocal();
            StringBuilder builder = new StringBuilder();
            // The body is read as: a 4-byte length n in machine byte order, then n bytes of UTF-16
            // class name; at 4+n a 4-byte length m, with m bytes of method name from 8+n; then a
            // 4-byte value at 8+n+m, logged as the argument length. For n=10 and m=6, the class
            // name is bytes 4–13, the method name 18–23, and that value sits at 24. A body too
            // short for these offsets throws here, outside the try.
            builder
            .Append(IPElineIntAndString.ipLongToAddrString(IPElineIntAndString.ipAddrStringToLong(ip)))
            .Append("/n user login success:user id is:")
            .Append(info.UserID)
            .Append("/nbs' length is:")
            .Append(args.Length)
            .Append("/n class name is:")
            .Append(Encoding.Unicode.GetString(args, 4, BitConverter.ToInt32(args, 0)))
            .Append("/n method name is:")
            .Append(Encoding.Unicode.GetString(args, 8 + BitConverter.ToInt32(args, 0), BitConverter.ToInt32(args, 4 + BitConverter.ToInt32(args, 0))))
            .Append("/n args length is:")
            .Append(BitConverter.ToInt32(args, 8 + BitConverter.ToInt32(args, 0) + BitConverter.ToInt32(args, 4 + BitConverter.ToInt32(args, 0))));

                log.Debug(builder.ToString());
            #endregion
            try
            {
                HttpServiceHandler handler = new HttpServiceHandler(context.Response);
                // The handler gets the response so it can write the result. The built name in
                // cuid, not the raw cuidValue, is passed along with the body.
                handler.invokeAndSend(cuid, args);
            }
            catch (Exception exception)
            {
                // On failure the exception is logged, its message is written as the reply, and the
                // response is ended.
                log.Error("call remote service have an Tfu_Exception", exception);
                context.Response.Write(exception.Message);
                context.Response.End();
            }
        }

        /// <summary>
        /// to format input string to array
        /// string : 2010=abd=amd;kk=ff;
        /// to {
        ///    "2010":"abd=amd",
        ///    "kk":"ff"
        ///    }
        /// <param name="queryString"></param>
        /// <returns></returns>
        private string[] paseQueryString(string queryString)
        {
            // Returns the two parts only when the text has exactly one '=' and does not start with
            // it. Null input, text without '=', text starting with '=', and text with two or more
            // '=' such as "2010=abd=amd" all return two empty strings.
            if (queryString == null)
                return new string[] {"",""}; //new
            if (queryString.IndexOf("=") > 0)
            {
               string[] queryKeyValue = queryString.Trim().Split('=');
               if (queryKeyValue.Length == 2)
               {
                   return queryKeyValue;
               }
            }
            return new string[] { "", "" };
        }

        public bool IsReusable
        {
            get
            {
                // Returning false tells ASP.NET to create a new handler instance for each request
                // instead of reusing this one.
                return false;
            }
        }
    }
}
