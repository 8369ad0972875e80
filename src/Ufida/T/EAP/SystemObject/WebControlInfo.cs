using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A plain control of a voucher's layout (a label, a line, a group box) and its text.
    /// </summary>
    [Serializable]
    public class WebControlInfo : Ufida.T.EAP.Domains.DTO
    {
        public string Text { get; set; }
    }
}
