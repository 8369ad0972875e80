using Ufida.T.EAP.AccountInterface;

namespace Lanmeria.TP.EAP.Cloud.Common.Util
{
    public static class CacheHelper
    {
        /// <summary>
        /// The accounts and their data sources.
        /// </summary>
        public static EapAccountInterface AccountService
        {
            get { return new EapAccountInterface(); }
        }
    }
}
