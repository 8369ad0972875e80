namespace Ufida.T.EAP.AopBase
{
    using Ufida.T.EAP.Rest;

    /// <summary>
    /// 页面数据操作（QUERY、SAVE、SUBMIT、RECALL、AUDIT、CALLIDL）的请求响应客户端：
    /// 地址中的方法即操作
    /// </summary>
    public class RestRequestIDLRender : RestRequestDLRender
    {
        public override void Initialize(RestContext context)
        {
            base.Initialize(context);
            RestContextCallInfo callInfo = context.CurrentCallInfo;
            callInfo.MethodParamValue = callInfo.MethodName == null ? null : callInfo.MethodName.ToUpper();
        }
    }
}
