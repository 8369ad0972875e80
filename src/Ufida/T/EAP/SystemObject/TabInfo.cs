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
    }
}
