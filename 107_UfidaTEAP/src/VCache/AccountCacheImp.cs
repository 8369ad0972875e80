/*
 * Supplies the key prefix for the account-level Redis cache. All storage comes from
 * RedisCacheBase, and one shared instance is exposed through Instance.
 */
using Ufida.T.USP.AppCommon;
using Ufida.T.USP.AppCommon.Service;
using Ufida.T.USP.EnterpriseInfoMng.EnterpriseAccManager;
using Ufida.T.SM.Utility.KeyGen;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// 账套缓存实现。
    /// </summary>
    public class AccountCacheImp : RedisCacheBase
    {
        #region internal feilds.
        internal static readonly CacheBase Instance = new AccountCacheImp();
        #endregion

        #region ctor.

        private AccountCacheImp()
        { }

        #endregion

        #region private method.

        protected override string GenerateKey()
        {
            // Each call sets eFunction on the shared application info before building the prefix.
            // The prefix is that info's string form, '_', the current user account, then '_', so
            // it follows the current account.
            CAppInfo.baseApplicationInfo.eFunction = FunctionEntryData.Entry;
            return CAppInfo.baseApplicationInfo.ToString() + "_" + CAppInfo.baseApplicationInfo.current_user_account + "_";
        }

        #endregion

        #region IClear Members

        public override object this[string key]
        {
            get
            {
                return base[key];
            }
            set
            {
                base[key] = value;
            }
        }
        #endregion
    }


}
