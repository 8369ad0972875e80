using System.Collections.Generic;

namespace Lanmeria.TP.EAP.Cloud.Interface
{
    /// <summary>
    /// The plug-in of the account set's migration and upgrade: the times planned for them.
    /// </summary>
    public interface IAa
    {
        object getUpgradeTime();

        object GetAccountUpgradeTime();

        object SaveUpgradeDatetime(Dictionary<string, string> accTime);
    }
}
