namespace Ufida.T.SM.Login.Interface
{
    /// <summary>
    /// 按token提交帐套
    /// </summary>
    public interface ITokenAccountModifier
    {
        string PostAccountId(string token, string accountId, string methodParameter);
    }
}
