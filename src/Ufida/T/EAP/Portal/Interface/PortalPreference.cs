using Ufida.T.EAP.Utils;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.Portal.Interface
{
    /// <summary>
    /// The signed-in user's preferences of the portal, kept as user options.
    /// </summary>
    public class PortalPreference
    {
        private const string MenuAreaTypeKey = "OpenPortalMenuAreaType";

        /// <param name="load">Whether to read the saved preferences.</param>
        public PortalPreference(bool load)
        {
            if (load)
            {
                int type;
                int.TryParse(BusinessHelper.GetService<IUserOption>().GetOptionInfo(MenuAreaTypeKey), out type);
                OpenPortalMenuAreaType = type;
            }
        }

        /// <summary>
        /// How the menu area opens.
        /// </summary>
        public int OpenPortalMenuAreaType { get; set; }

        /// <summary>
        /// Saves the preferences.
        /// </summary>
        public void SaveMemento()
        {
            BusinessHelper.GetService<IUserOption>().SetOptionInfo(MenuAreaTypeKey, OpenPortalMenuAreaType.ToString());
        }
    }
}
