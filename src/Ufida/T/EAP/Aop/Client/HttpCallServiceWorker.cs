using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Ufida.T.EAP.Aop.Http;
using Ufida.T.EAP.Aop.Util;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// The rest of HttpCallServiceWorker: a call posted to the server's HttpCallHandler as
    /// [class name][method name][arguments], each behind its length, and the result read back.
    /// </summary>
    public partial class HttpCallServiceWorker
    {
        private string proxyTarget;

        public HttpCallServiceWorker()
        {
            httpCallUrl = ClientConstants.httpcallUrl;
            connUser = ClientConstants.connUser;
            connPassword = ClientConstants.connPassword;
            cuid = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// The class (or interface) whose methods the calls go to.
        /// </summary>
        public string ProxyTarget
        {
            get { return proxyTarget; }
            set { proxyTarget = value; }
        }

        public string InnerCuid
        {
            get { return cuid; }
        }

        public object InvokeWork(MethodInfo method, object[] args)
        {
            byte[] className = Encoding.Unicode.GetBytes(proxyTarget ?? method.DeclaringType.FullName);
            byte[] methodName = Encoding.Unicode.GetBytes(method.Name);
            byte[] argBytes = ObjectUtiversal.serialize(args);
            MemoryStream body = new MemoryStream();
            body.Write(BitConverter.GetBytes(className.Length), 0, 4);
            body.Write(className, 0, className.Length);
            body.Write(BitConverter.GetBytes(methodName.Length), 0, 4);
            body.Write(methodName, 0, methodName.Length);
            body.Write(argBytes, 0, argBytes.Length);

            string url = httpCallUrl + (httpCallUrl.Contains("?") ? "&" : "?") + "cuid=" + Uri.EscapeDataString(cuid)
                + "&user=" + Uri.EscapeDataString(connUser ?? "") + "&password=" + Uri.EscapeDataString(connPassword ?? "");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.CookieContainer = cc;
            request.Timeout = ClientConstants.timeout;
            byte[] bytes = body.ToArray();
            request.ContentLength = bytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            byte[] response;
            using (WebResponse webResponse = request.GetResponse())
            using (MemoryStream read = new MemoryStream())
            {
                webResponse.GetResponseStream().CopyTo(read);
                response = read.ToArray();
            }
            // The handler answers a refusal ("error,…") or its own failure as text, not in the format.
            if (response.Length < 8 || (uint)BitConverter.ToInt32(response, 0) > (uint)NeedPersister.TRUE)
            {
                throw new WebException(Encoding.UTF8.GetString(response), WebExceptionStatus.ProtocolError);
            }
            // [needPersister][stackTraceType][0 or the attached tables][result]; a result to be
            // persisted, or an error with its stack trace as text, comes without the tables.
            int offset = 8;
            if (BitConverter.ToInt32(response, 0) != (int)NeedPersister.TRUE && BitConverter.ToInt32(response, 4) != (int)StackTraceType.AsString)
            {
                int adts = BitConverter.ToInt32(response, offset);
                offset += adts == 0 ? 4 : adts;
            }
            object result = ObjectUtiversal.deserialize(response, offset);
            Exception error = result as Exception;
            if (error != null)
            {
                throw error;
            }
            return result;
        }

        public void InvokeWorkAync(MethodBase method, object[] args)
        {
            ThreadPool.QueueUserWorkItem(state => InvokeWork((MethodInfo)method, args));
        }

        public void InvokeWorkAync2(MethodBase method, object[] args)
        {
            InvokeWorkAync(method, args);
        }
    }
}
