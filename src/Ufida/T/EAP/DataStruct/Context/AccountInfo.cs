using System;
using Newtonsoft.Json;
using Ufida.T.CloudAuthentication.Utility;
using Ufida.T.EAP.AccountInterface;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// 账套信息: the accounts of the installation, looked up in the system database and kept in
    /// the local cache by their code.
    /// </summary>
    public class AccountInfo
    {
        private static readonly AccountInfo instance = new AccountInfo();

        public static AccountInfo Instance()
        {
            return instance;
        }

        /// <summary>
        /// The account from the local cache, null when it is not cached.
        /// </summary>
        public AccountStruct GetAccountStructByAccCode(string accCode)
        {
            string cached = CacheUtility.Get(CacheName.LOCALCACHE, AccountInfoKey.CreateKey_AccCode(accCode));
            return string.IsNullOrEmpty(cached) ? null : JsonConvert.DeserializeObject<AccountStruct>(cached);
        }

        /// <summary>
        /// The account from the system database, cached locally by its code; null when there is
        /// no such account.
        /// </summary>
        public AccountStruct GetAccountInfo(string accCode)
        {
            AccountStruct account = new EapAccountInterface().GetAccount(accCode);
            if (account != null)
            {
                int id;
                account.Code = accCode;
                account.DatabaseId = int.TryParse(accCode, out id) ? id : 0;
                CacheUtility.Set(CacheName.LOCALCACHE, AccountInfoKey.CreateKey_AccCode(accCode), JsonConvert.SerializeObject(account));
            }
            return account;
        }
    }
}
