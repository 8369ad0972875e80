/*
 * Loads the whitelist and blacklist of trace URLs from TraceUrlsManager on first use and keeps
 * them in static fields for the life of the process; this class never reloads them. IsIgnoreUrl
 * and SampleService use these lists to decide which URLs are traced, by case-insensitive substring
 * match.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.TraceBase;

 
     namespace Ufida.T.EAP.AopBase.Melverel.Tracer{
       public  static  class TraceUrlService
    {
        private static readonly ILog _logger = LogFactory.Instance.GetLogger(nameof(TraceUrlService));
        private static List<TraceUrl> _whitelist = null;
        private static List<TraceUrl> _blacklist = null;

        /// <summary>
        /// Returns both lists together, loading each one only if it is not yet cached.
        /// </summary>
        public static Tuple<List<TraceUrl>, List<TraceUrl>> TraceUrls()
        {
            return new Tuple<List<TraceUrl>, List<TraceUrl>>(
                                            _whitelist ??
                                            (_whitelist = TraceUrlsManager.Instance.GetWhitelistSetting().QueryWhitelistUrls())
                                            , _blacklist ??
                                            (_blacklist = TraceUrlsManager.Instance.GetBlacklistSetting().QueryBlacklistUrls())
                                            );
        }

        public static List<TraceUrl> WhitelistUrls()
        {
            return _whitelist ?? (_whitelist = TraceUrlsManager.Instance.GetWhitelistSetting().QueryWhitelistUrls());
        }

        public static List<TraceUrl> BlacklistUrls()
        {
            return _blacklist ?? (_blacklist = TraceUrlsManager.Instance.GetBlacklistSetting().QueryBlacklistUrls());
        }

        /// <summary>
        /// A null or empty URL is not ignored. A valid signed-in user whose URL matches a whitelist
        /// entry is traced. Otherwise the URL is ignored when it contains any blacklist entry; for
        /// example, the entry "/Report/" ignores "/app/report/list".
        /// </summary>
        public static bool IsIgnoreUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;

            string s = url.ToLower();
            var user = EAP.Context.GetContext().User;
            if (user != null && user.IsValid && WhitelistUrls().Exists(o => s.IndexOf(o.Url.ToLower()) >= 0))
            {
                return false;
            }

            return BlacklistUrls().Exists(o => s.IndexOf(o.Url.ToLower()) >= 0);
        }
    }
}
