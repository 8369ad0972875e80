namespace Ufida.T.EAP.AopBase
{
    using Ufida.T.EAP.Rest;

    /// <summary>
    /// REST_SERVICE调用（服务间调用）的请求响应客户端
    /// </summary>
    public class RestRequestDLRender : RestRequestRender
    {
        public override void Initialize(RestContext context)
        {
            base.Initialize(context);
            context.CurrentCallInfo.IsRestService = true;
        }
    }
}
