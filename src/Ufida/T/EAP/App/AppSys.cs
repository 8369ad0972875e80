using System;
using System.Configuration;
using System.Linq;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.Utility;

namespace Ufida.T.EAP.App
{
    /// <summary>
    /// The product as installed and registered: its version, the app it was opened from and the
    /// licence of the account signed in. The licence (registration, codes, dates, mode) comes
    /// from the product's licence server, which is not rebuilt: LicInfo stays unregistered, so
    /// Mode is LicenseMode.Free and no licensed function opens.
    /// </summary>
    public class AppSys
    {
        public const string FROM_APP_B2B = "B2BMall";

        public const string MSG_RETAIL_MALL = "RetailMall";

        private static readonly AppSys instance = new AppSys();

        private readonly LicInfo licInfo = new LicInfo();

        public static AppSys Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The key of the FuBao platform (appSettings FuBaoPlatKey).
        /// </summary>
        public static string FuBaoPlatKey
        {
            get { return ConfigurationManager.AppSettings["FuBaoPlatKey"]; }
        }

        /// <summary>
        /// "1" for the work-circle edition, else "0".
        /// </summary>
        public static string IsWorkGroupEdition
        {
            get { return Instance.ProductCode == ReleaseEntity.工作圈专业版.ToString() ? "1" : "0"; }
        }

        /// <summary>
        /// The product ids without blanks and repeats.
        /// </summary>
        public static string[] FilterCompareVersion(string[] productIds)
        {
            return (productIds ?? new string[0]).Where(id => !string.IsNullOrEmpty(id)).Distinct().ToArray();
        }

        public string MODE_V30_5P_Nightly
        {
            get { return "V30.5P-Nightly"; }
        }

        /// <summary>
        /// The product version (appSettings Version).
        /// </summary>
        public string Version
        {
            get { return ConfigurationManager.AppSettings["Version"] ?? ""; }
        }

        public string SubVersion
        {
            get { return ConfigurationManager.AppSettings["SubVersion"] ?? ""; }
        }

        /// <summary>
        /// The account (data source) of the current session.
        /// </summary>
        public string Account
        {
            get { return TPContext.Current.User == null ? null : TPContext.Current.User.DataSource; }
        }

        public LicInfo LicInfo
        {
            get { return licInfo; }
        }

        public byte Mode
        {
            get { return licInfo.Mode; }
        }

        public string FromApp { get { return licInfo.FromApp; } }
        public string AppVersionType { get { return licInfo.AppVersionType; } }
        public string ProductCode { get { return licInfo.ProductCode; } }
        public string ProductID { get { return licInfo.ProductID; } }
        public string[] ProductIDs { get { return licInfo.ProductIDs; } }
        public string CSPProductSN { get { return licInfo.CSPProductSN; } }
        public string AliasProductSN { get { return licInfo.AliasProductSN; } }
        public string AuthCode { get { return licInfo.AuthCode; } }
        public string ActivateGUID { get { return licInfo.ActivateGUID; } }
        public Guid RegisterId { get { return licInfo.RegisterId; } }
        public string RegisterNumber { get { return licInfo.RegisterNumber; } }
        public string CPIdentify { get { return licInfo.CPIdentify; } }
        public string CPAuthCode { get { return licInfo.CPAuthCode; } }
        public string MacAddr { get { return licInfo.MacAddr; } }
        public int StartIntelligent { get { return licInfo.StartIntelligent; } }
        public int HandleFrozenType { get { return licInfo.HandleFrozenType; } }
        public int ForbidDays { get { return licInfo.ForbidDays; } }
        public string ExpiredTip { get { return licInfo.ExpiredTip; } }

        /// <summary>
        /// The date after which the account is forbidden, yyyy-MM-dd; "" without one.
        /// </summary>
        public string ForbidDateToDateString
        {
            get { return licInfo.ForbidDate == null ? "" : licInfo.ForbidDate.Value.ToString("yyyy-MM-dd"); }
        }

        /// <summary>
        /// Days left until the forbid date (negative once past it); 0 without one.
        /// </summary>
        public int ForbidDateToDays
        {
            get { return licInfo.ForbidDate == null ? 0 : (int)(licInfo.ForbidDate.Value.Date - DateTime.Now.Date).TotalDays; }
        }

        /// <summary>
        /// Whether the app is one of the retail apps.
        /// </summary>
        public bool IsRetail()
        {
            return FromApp == ProductManagement.APP_FROM_APP_B2BRETAIL || ProductManagement.ToC.Contains(FromApp);
        }

        /// <summary>
        /// Whether the app sells through channels to retail (the B2B retail app or the mall).
        /// </summary>
        public bool IsChannelRetailRelated()
        {
            return FromApp == ProductManagement.APP_FROM_APP_B2BRETAIL || FromApp == FROM_APP_B2B;
        }
    }
}
