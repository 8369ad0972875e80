namespace Ufida.T.EAP.Rest
{
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// 调用过程中要随响应带回的附加数据
    /// </summary>
    public static class RestMessageContext
    {
        private const string ExtDatasKey = "RestMessageContext.ExtDatas";

        /// <summary>
        /// 把附加数据（HttpContext.Items中）加到响应头
        /// </summary>
        public static void AppendExtDatasHeaders(HttpContext context)
        {
            IDictionary<string, string> datas = context.Items[ExtDatasKey] as IDictionary<string, string>;
            if (datas == null)
            {
                return;
            }
            foreach (KeyValuePair<string, string> data in datas)
            {
                context.Response.AppendHeader(data.Key, data.Value);
            }
        }
    }
}
