namespace Ufida.T.SM.Login.Interface
{
    /// <summary>
    /// 取token
    /// </summary>
    public interface ITokenModifier
    {
        string Token(string methodParameter);
    }
}
