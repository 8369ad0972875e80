namespace Ufida.T.EAP.Utility
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// 返回给前端的异常内容
    /// </summary>
    public class RestExceptionResult
    {
        private readonly Dictionary<string, object> content;

        public RestExceptionResult(Dictionary<string, object> content)
        {
            this.content = content;
        }

        /// <summary>
        /// JSON
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this.content);
        }
    }
}
