// Stand-in for the cloud session's menus (not rebuilt): which cloud apps an account has opened
// (bought). None is opened here; only a test's own call opens one.
using System;
using System.Collections.Concurrent;

namespace Ufida.T.CloudAuthentication.Interface.UG
{
    public static class CloudSessionProxy
    {
        private static readonly ConcurrentDictionary<Tuple<string, string>, bool> ActiveMenus = new ConcurrentDictionary<Tuple<string, string>, bool>();

        public static bool DoActiveMenusContainMenu(string accountId, string menuId)
        {
            return ActiveMenus.ContainsKey(Tuple.Create(accountId, menuId));
        }

        /// <summary>
        /// Opens the menu for the account; for tests only.
        /// </summary>
        public static void ActivateMenu(string accountId, string menuId)
        {
            ActiveMenus[Tuple.Create(accountId, menuId)] = true;
        }
    }
}
