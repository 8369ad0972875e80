using System.Collections.Generic;

namespace Ufida.T.EAP.IDesktop.Interface
{
    /// <summary>
    /// The "new online" tips of the menus: which functions were published new and which tips the
    /// user has seen.
    /// </summary>
    public interface IOnlineNewService
    {
        void HideMenuClickOnlineNewTips(string memo);

        string GetLastPublishVersion();

        string GetMenuInformation();

        bool IsCurrentMenuHasVisibilityNews(string memo);

        void SetMenuClickTipsToNew(string memo);

        void SetMenuVisibilityRead(List<int> messageTypes);
    }
}
