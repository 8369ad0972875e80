using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.IDesktop.DTO
{
    /// <summary>
    /// An item (a window) of a desktop solution: its kind, title, size and place in the grid.
    /// </summary>
    [Serializable]
    public class IDesktopSolutionItemDTO
    {
        public string Id { get; set; }

        public string ItemType { get; set; }

        public string Title { get; set; }

        public string DisplayType { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int Columns { get; set; }

        public int Rows { get; set; }

        public int SortByColumn { get; set; }

        public int SortByRow { get; set; }

        /// <summary>
        /// Columns and rows the item spans.
        /// </summary>
        public int[] Size { get; set; }

        public Dictionary<string, string> Options { get; set; }

        /// <summary>
        /// The item's loaded data.
        /// </summary>
        public string Data { get; set; }
    }
}
