using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// Queries the account sets.
    /// </summary>
    public interface ISmAccountQueryService
    {
        SmAccountDTO GetAccount(string account);

        bool IsUserInRole(string account, string userId, string role);
    }
}
