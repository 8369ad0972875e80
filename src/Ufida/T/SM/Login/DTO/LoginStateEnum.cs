namespace Ufida.T.SM.Login.DTO
{
    /// <summary>
    /// Whether a user is logged in.
    /// </summary>
    public enum LoginStateEnum
    {
        Login
    }
}
