namespace Ufida.T.EAP.Rest
{
    using System.Collections.Generic;

    /// <summary>
    /// 请求内容：单个调用的内容，批量调用时的各项内容
    /// </summary>
    public class RestRendererContent
    {
        public RestRendererContent()
        {
            this.MultilContents = new List<string>();
        }

        /// <summary>
        /// 单个调用的内容
        /// </summary>
        public string Contents { get; set; }

        /// <summary>
        /// 批量调用的各项内容
        /// </summary>
        public List<string> MultilContents { get; set; }
    }
}
