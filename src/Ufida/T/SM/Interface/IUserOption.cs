namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// The options the users keep: per signed-in user, per named user or organisation, and for
    /// the session.
    /// </summary>
    public interface IUserOption
    {
        /// <summary>
        /// The signed-in user's option; null when it was never set.
        /// </summary>
        string GetOptionInfo(string key);

        void SetOptionInfo(string key, string value);

        void SetOptionInfo(string userId, string key, string value);

        string GetUserOptionInfo(string owner, string key);

        void SetUserOptionInfo(string owner, string key, string value);

        string GetSessionInfo(string userId, string key);

        void SetSessionInfo(string userId, string key, string value);
    }
}
