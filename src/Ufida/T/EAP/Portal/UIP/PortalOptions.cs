using Ufida.T.EAP.Utils;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The signed-in user's options of the portal, kept as user options.
    /// </summary>
    public class PortalOptions
    {
        private readonly IUserOption options = BusinessHelper.GetService<IUserOption>();

        /// <summary>
        /// "newDesktop" when the user chose the new desktop; else the desktop's menu index.
        /// </summary>
        public string UserNewDesktopOption
        {
            get { return options.GetOptionInfo("UserNewDesktopOption"); }
            set { options.SetOptionInfo("UserNewDesktopOption", value); }
        }

        /// <summary>
        /// Whether the desktop's tips show: until the user turns them off ("0").
        /// </summary>
        public bool IsNeedShowTips
        {
            get { return options.GetOptionInfo("PortalNeedShowTips") != "0"; }
        }

        /// <summary>
        /// Whether the user never opened the portal before.
        /// </summary>
        public bool ShowIsFirstOpenPortal
        {
            get { return string.IsNullOrEmpty(options.GetOptionInfo("PortalOpened")); }
        }

        public string PlaqueRankingData
        {
            get { return options.GetOptionInfo("PlaqueRankingData"); }
        }
    }
}
