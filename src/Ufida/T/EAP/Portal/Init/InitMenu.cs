using System.Collections.Generic;
using Ufida.T.EAP.IDesktop.IDesktopDTO;

namespace Ufida.T.EAP.Portal.Init
{
    /// <summary>
    /// Builds the signed-in user's menus: all menus and the desktop's menus.
    /// </summary>
    public interface InitMenu
    {
        void Init(ref List<MenuView> menus, ref List<MenuView> desktopMenus);

        /// <summary>
        /// The solution the account subscribed to; null without one.
        /// </summary>
        object SubScribedSolution { get; }

        /// <summary>
        /// The desktop menu codes of the subscribed solution.
        /// </summary>
        string[] SubScribedSolutionIndex { get; }

        bool IsNewDemoAccount { get; }
    }
}
