namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 行（数据）权限设置服务
    /// </summary>
    public interface IRowAuthService
    {
    }
}
