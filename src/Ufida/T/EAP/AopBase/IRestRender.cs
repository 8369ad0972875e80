namespace Ufida.T.EAP.AopBase
{
    using System.Collections.Generic;
    using Ufida.T.EAP.Rest;
    using Ufida.T.EAP.Rest.API.Interface.Struct;

    /// <summary>
    /// Rest 请求响应客户端：解析请求、调用服务、生成响应
    /// </summary>
    public interface IRestRender
    {
        /// <summary>
        /// 响应内容
        /// </summary>
        object ResponseValue { get; }

        /// <summary>
        /// 把当前请求解析进服务上下文
        /// </summary>
        void Initialize(RestContext context);

        /// <summary>
        /// 调用前的鉴权
        /// </summary>
        void BeforeInvoke(RestContext context);

        /// <summary>
        /// 调用资源的方法
        /// </summary>
        BusinessResult Invoke(string resourceName, string methodName, bool isRestService);

        /// <summary>
        /// 成功的响应
        /// </summary>
        void ReturnResult(string status, int code, object value);

        /// <summary>
        /// 失败的响应
        /// </summary>
        void ReturnError(string code, int statusCode, string message);

        /// <summary>
        /// 调用后生成响应内容
        /// </summary>
        void AfterInvoke(object state);

        /// <summary>
        /// 把数据打包进结果
        /// </summary>
        void PackageData(RestContext context, ref Dictionary<string, object> result, ref Dictionary<string, object> data, bool isDebug);

        /// <summary>
        /// 把结果渲染成响应内容
        /// </summary>
        void Render(Dictionary<string, object> result, ResultInfo resultInfo);
    }
}
