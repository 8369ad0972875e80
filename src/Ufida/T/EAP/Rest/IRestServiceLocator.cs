namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// Rest服务定位器：找到请求对应的接口方法和服务类
    /// </summary>
    public interface IRestServiceLocator
    {
        ServiceReflectionInfo Locate();
    }
}
