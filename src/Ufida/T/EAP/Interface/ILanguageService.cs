namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// 语言服务
    /// </summary>
    public interface ILanguageService
    {
    }
}
