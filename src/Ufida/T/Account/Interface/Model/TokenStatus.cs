namespace Ufida.T.Account.Interface.Model
{
    /// <summary>
    /// 凭据状态
    /// </summary>
    public enum TokenStatus
    {
        Disable
    }
}
