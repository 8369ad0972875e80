namespace Ufida.T.EAP.Rest
{
    using System.Collections.Generic;

    /// <summary>
    /// V1版本的服务上下文：解析器在其中填入请求数据和调用信息
    /// </summary>
    public class RestContextV1 : RestContext
    {
        public RestContextV1()
        {
            this.Version = "V1";
            this.CallInfos = new List<RestContextCallInfo>();
            this.Request = new RestRequestData(this);
            this.Renderer = new RestRendererContent();
            this.AuthInfo = new RestAuthInfo();
            this.Arguments = new Dictionary<string, object>();
        }
    }
}
