using System;
using System.Collections.Generic;

namespace Ufida.T.BAP.Web.Base.ObjectInfo
{
    /// <summary>
    /// A toolbar button of a page, with the items of its menu.
    /// </summary>
    [Serializable]
    public class ToolbarItemInfo
    {
        public string Id { get; set; }

        public string Text { get; set; }

        public bool Enable { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Whether a click is handed to the page's handler.
        /// </summary>
        public bool HasEvent { get; set; }

        public string ShortKey { get; set; }

        /// <summary>
        /// The button's number among the page's buttons.
        /// </summary>
        public int UID { get; set; }

        public IList<ToolbarItemInfo> Items { get; set; }
    }
}
