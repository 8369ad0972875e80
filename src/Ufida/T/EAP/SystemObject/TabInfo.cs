using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A tab of a voucher's body.
    /// </summary>
    [Serializable]
    public class TabInfo : Ufida.T.EAP.Domains.DTO
    {
        public TabInfo()
        {
            Visible = true;
            Enable = true;
        }

        public bool Visible { get; set; }

        public bool Enable { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Whether the designer lays the tab's controls out again itself (AutoLayer).
        /// </summary>
        public bool AutoReDeploy { get; set; }

        /// <summary>
        /// Whether the tab is the footer of the voucher.
        /// </summary>
        public bool FootTab { get; set; }
    }
}
