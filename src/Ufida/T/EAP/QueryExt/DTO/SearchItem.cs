using System;

namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// A field a search offers as a condition: its name, its title and the control its value is
    /// entered in.
    /// </summary>
    [Serializable]
    public class SearchItem
    {
        public object ID { get; set; }

        /// <summary>
        /// Whether the item is one of the system's own (not added by a page or a user).
        /// </summary>
        public bool IsSystem { get; set; }

        /// <summary>
        /// Whether the item can be used in the filter form.
        /// </summary>
        public bool CanFilterSearch { get; set; }

        public string FieldName { get; set; }

        /// <summary>
        /// The caption shown before the item's control.
        /// </summary>
        public string FieldTitle { get; set; }

        /// <summary>
        /// Whether the condition is a range (from / to).
        /// </summary>
        public bool IsBetween { get; set; }

        public SearchItemCtrlInfo CtrlInfo { get; set; }

        /// <summary>
        /// The value the condition starts with when none is entered.
        /// </summary>
        public string BeginDefault { get; set; }
    }
}
