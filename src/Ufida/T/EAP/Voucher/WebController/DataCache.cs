using System.Collections.Generic;

namespace Ufida.T.EAP.Voucher.WebController
{
    /// <summary>
    /// The page-side caches of the voucher web framework.
    /// </summary>
    public static class DataCache
    {
        /// <summary>
        /// The drop-down grid settings of the references, by the key "dropdowngrid_" + the
        /// reference's DTO in lower case; VoucherHelper.InitDropDownGridColumns fills them.
        /// </summary>
        public static readonly DropDownColumnSet DropDownColumnSetCache = new DropDownColumnSet();

        public class DropDownColumnSet
        {
            /// <summary>
            /// The columns of each reference's drop-down grid ("Field:width,...").
            /// </summary>
            public Dictionary<string, string> RefDropDownColumns { get; set; } = new Dictionary<string, string>();

            /// <summary>
            /// How typed text matches each reference's entries.
            /// </summary>
            public Dictionary<string, string> RefDropDownMatchModes { get; set; } = new Dictionary<string, string>();

            /// <summary>
            /// The field each reference's entries are sorted by; no service of the column sets
            /// gives one, so none is set.
            /// </summary>
            public Dictionary<string, string> RefSortFields { get; set; } = new Dictionary<string, string>();
        }
    }
}
