using System.Configuration;
using System.Web;
using Ufida.T.EAP.App;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// The application's values the portal shows: product, version, and the tip of the goods
    /// choice.
    /// </summary>
    public static class Global
    {
        public const string BussRetailFunCode = "BussRetail";

        public const string BussCCBillingFunCode = "BussCCBilling";

        /// <summary>
        /// How the user left the goods choice tip ("setCloud" or "unsetCloud").
        /// </summary>
        public static string GoodsChoiceTipsIsUserClicked;

        /// <summary>
        /// The site's folder, ending with a separator.
        /// </summary>
        public static string BaseDir
        {
            get { return HttpRuntime.AppDomainAppPath; }
        }

        public static string Version { get { return AppSys.Instance.Version; } }
        public static string SubVersion { get { return AppSys.Instance.SubVersion; } }
        public static string FromApp { get { return AppSys.Instance.FromApp; } }
        public static string VersionType { get { return AppSys.Instance.AppVersionType; } }

        /// <summary>
        /// The product codes the account reached.
        /// </summary>
        public static string[] AccessedPCodes
        {
            get { return AppSys.FilterCompareVersion(AppSys.Instance.ProductIDs); }
        }

        public static bool IsShowGoodsChoiceTips
        {
            get { return ConfigurationManager.AppSettings["ShowGoodsChoiceTips"] == "1"; }
        }

        /// <summary>
        /// The app and its sub-version, as "app|subversion".
        /// </summary>
        public static string GetProductInfo(string fromApp, string subVersion)
        {
            return fromApp + "|" + subVersion;
        }
    }
}
