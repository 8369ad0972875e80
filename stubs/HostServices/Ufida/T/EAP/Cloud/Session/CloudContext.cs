// Stand-in for the cloud session (not rebuilt): the redirect of a cloud item carries the time it
// was set and no signature, since the cloud's signing key is not here.
using System;

namespace Ufida.T.EAP.Cloud.Session
{
    public static class CloudContext
    {
        [ThreadStatic]
        private static RedirectInfo redirectInfo;

        /// <summary>
        /// The redirect info SetCloudItemRedirect set last on this thread.
        /// </summary>
        public static RedirectInfo CloudItemRedirectInfo
        {
            get { return redirectInfo; }
        }

        public static void SetCloudItemRedirect()
        {
            redirectInfo = new RedirectInfo { Timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(), Signature = string.Empty };
        }

        public class RedirectInfo
        {
            public string Timestamp { get; set; }

            public string Signature { get; set; }
        }
    }
}
