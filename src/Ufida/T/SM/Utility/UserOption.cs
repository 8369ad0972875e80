using Ufida.T.EAP.Utils;
using Ufida.T.SM.Interface;

namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// The options of users and organisations, kept by the user option service.
    /// </summary>
    public class UserOption
    {
        private readonly IUserOption service = BusinessHelper.GetService<IUserOption>();

        public void SetOptionInfo(string userId, string key, string value)
        {
            service.SetOptionInfo(userId, key, value);
        }

        public string GetUserOptionInfo(string owner, string key)
        {
            return service.GetUserOptionInfo(owner, key);
        }

        public void SetUserOptionInfo(string owner, string key, string value)
        {
            service.SetUserOptionInfo(owner, key, value);
        }
    }
}
