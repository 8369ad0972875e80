namespace Ufida.T.Account.Interface.Model
{
    /// <summary>
    /// 用户类型
    /// </summary>
    public enum UserVersion
    {
        YS
    }
}
