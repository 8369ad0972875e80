using System;

namespace Ufida.T.SM.Utility
{
    /// <summary>
    /// The key of the cached visibility of menus: the menu codes queried.
    /// </summary>
    [Serializable]
    public class MenuVisibilityCacheBO
    {
        public string QUERYCODE { get; set; }
    }
}
