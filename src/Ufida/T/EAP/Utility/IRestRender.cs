namespace Ufida.T.EAP.Utility
{
    /// <summary>
    /// 开放接口（V1）的响应输出
    /// </summary>
    public interface IRestRender
    {
        string ContentType { get; set; }

        bool IsMultil { get; set; }

        int StatusCode { get; set; }

        void Begin();

        void End();

        void Write(object content);

        void Write(string key, object content);
    }
}
