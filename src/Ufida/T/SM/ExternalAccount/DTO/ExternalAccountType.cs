namespace Ufida.T.SM.ExternalAccount.DTO
{
    /// <summary>
    /// The platforms whose accounts bind to an account set.
    /// </summary>
    public enum ExternalAccountType
    {
        YouKeJia,
    }
}
