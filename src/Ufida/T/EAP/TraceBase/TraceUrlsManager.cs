using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Ufida.T.EAP.TraceBase
{
    /// <summary>
    /// The URLs tracing always keeps (whitelist) or always skips (blacklist): the
    /// Trace.Whitelist and Trace.Blacklist settings, ';'-separated.
    /// </summary>
    public sealed class TraceUrlsManager
    {
        /// <summary>
        /// One list of URLs.
        /// </summary>
        public sealed class UrlSetting
        {
            private readonly string setting;

            internal UrlSetting(string setting)
            {
                this.setting = setting;
            }

            public List<TraceUrl> QueryWhitelistUrls()
            {
                return Query();
            }

            public List<TraceUrl> QueryBlacklistUrls()
            {
                return Query();
            }

            private List<TraceUrl> Query()
            {
                string value = ConfigurationManager.AppSettings[setting] ?? "";
                return value.Split(';').Where(u => u.Trim().Length > 0).Select(u => new TraceUrl { Url = u.Trim() }).ToList();
            }
        }

        private static readonly TraceUrlsManager instance = new TraceUrlsManager();

        private TraceUrlsManager()
        {
        }

        public static TraceUrlsManager Instance
        {
            get { return instance; }
        }

        public UrlSetting GetWhitelistSetting()
        {
            return new UrlSetting("Trace.Whitelist");
        }

        public UrlSetting GetBlacklistSetting()
        {
            return new UrlSetting("Trace.Blacklist");
        }
    }
}
