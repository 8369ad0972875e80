using System;

namespace Ufida.T.EAP.App
{
    /// <summary>
    /// The licence of the installed product as the licence server registers it. A new LicInfo
    /// is unregistered: free mode, no codes, no dates.
    /// </summary>
    [Serializable]
    public class LicInfo
    {
        public LicInfo()
        {
            Mode = (byte)LicenseMode.Free;
            ProductIDs = new string[0];
            Functions = new string[0];
        }

        /// <summary>
        /// Whether the licence opens the function.
        /// </summary>
        public bool HasFunction(string function)
        {
            return Array.IndexOf(Functions, function) >= 0;
        }

        /// <summary>
        /// The functions the licence opens.
        /// </summary>
        public string[] Functions { get; set; }

        /// <summary>
        /// The edition (2 flagship, 3 flagship enterprise).
        /// </summary>
        public int Edition { get; set; }

        /// <summary>
        /// Whether the licence was imported from a file rather than registered online.
        /// </summary>
        public bool FromImport { get; set; }

        public byte Mode { get; set; }
        public string FromApp { get; set; }
        public string AppVersionType { get; set; }
        public string ProductCode { get; set; }
        public string ProductID { get; set; }
        public string[] ProductIDs { get; set; }
        public string CSPProductSN { get; set; }
        public string AliasProductSN { get; set; }
        public string AuthCode { get; set; }
        public string ActivateGUID { get; set; }
        public Guid RegisterId { get; set; }
        public string RegisterNumber { get; set; }
        public string CPIdentify { get; set; }
        public string CPAuthCode { get; set; }
        public string MacAddr { get; set; }
        public int StartIntelligent { get; set; }
        public int HandleFrozenType { get; set; }
        public int ForbidDays { get; set; }
        public DateTime? ForbidDate { get; set; }
        public string ExpiredTip { get; set; }
    }
}
