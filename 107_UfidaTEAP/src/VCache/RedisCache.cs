/*
 * Implements the cache contract in two ways. RedisCacheBase stores everything in the shared
 * RedisCacheManager under keys prefixed by the subclass's GenerateKey. SessionCacheBase keeps a
 * Hashtable in the ASP.NET session and uses keys as given. Subclasses of RedisCacheBase need only
 * supply GenerateKey. Keys and Clear pass that prefix to the manager, so they act on the
 * subclass's share of the store.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.Caching.Redis;
using Ufida.T.CommonBase;
using System.Collections.Concurrent;
using Ufida.T.Configuration;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Core;
using Ufida.T.USP.Core;
using Ufida.T.USP.ProductCenterImp.AdminCenterService;
using Ufida.T.MiddlewareService.Client;
using Ufida.T.USP.AppCommon;
using Ufida.T.USP.EnterpriseInfoMng.EnterpriseAccManager;


namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// 缓存抽象基类
    /// </summary>
    public abstract class RedisCacheBase : CacheBase
    {
        private ILog log;
        public override object this[string key]
        {
            get
            {
                return this.Cache.GetObject(this.MendKey(key));
            }
            set
            {
                this.Cache.PutObject(this.MendKey(key), value);
            }
        }

        public override void Set(string key, string value)
        {
            this.Cache.Put(this.MendKey(key), value);
        }

        public override string Get(string key)
        {
            return this.Cache.Get(this.MendKey(key));
        }

        public override IList<string> Keys
        {
            get { return this.Cache.GetAllKeys(this.GenerateKey()); }
        }
        /// <summary>
        /// An empty or null prefix leaves the key unchanged; otherwise the prefix "P_" with the key
        /// "x" gives "P_x". GenerateKey runs twice per call, so any side effect it has happens
        /// twice.
        /// </summary>
        private string MendKey(string key)
        {
            return (string.IsNullOrEmpty(this.GenerateKey())) ? key : this.GenerateKey() + key;
        }
        public override void Clear()
        {
            this.Cache.RemoveAllKeys(this.GenerateKey());
        }

        public override bool ContainsKey(string key)
        {
            return this.Cache.Exists(MendKey(key));
        }
        public override bool Remove(string[] keys)
        {          
                foreach (string key in keys)
                {
                    this.Cache.Delete(this.MendKey(key));
                }
                // The result reflects only the first key. For an empty array it tests the bare
                // prefix.
                return !ContainsKey(keys.Length == 0 ? "" : keys[0]);
        }
        /// <summary>
        /// 移除缓存中的键值对。
        /// </summary>
        /// <returns>操作成功返回true，反之false。</returns>
        public override bool Remove(string key)
        {
            this.Cache.Delete(this.MendKey(key));
            // True means the key is absent after the delete, which includes the case where it
            // never existed.
            return !ContainsKey(key);
        }

        #region 字符串存储
        public override void SetString(string key, string value)
        {
            // A null value is stored as an empty string.
            if (value == null)
                value = string.Empty;
            this.Cache.SetString(this.MendKey(key), value);
        }
        public override string GetString(string key)
        {
            return this.Cache.GetString(this.MendKey(key));
        }
        #endregion

        private RedisCacheManager Cache
        {
            get
            {
                // Read on every access; this class holds no manager reference of its own.
                return RedisCacheManager.Instance;
            }
        }
    }

    /// 会话缓存(;内存)
    /// </summary>
    public abstract class SessionCacheBase : CacheBase
    {
        public override object this[string key]
        {
            get { return GetInnerCache()[key]; }
            set { GetInnerCache()[key] = value; }
        }

        public override IList<string> Keys
        {
            get
            {
                List<string> retval = new List<string>();
                // Copies the keys into a new list, so the caller can change the list without
                // touching the session table.
                foreach (string item in GetInnerCache().Keys)
                {
                    retval.Add(item);
                }
                return retval;
            }
        }
        public override bool ContainsKey(string key)
        {
            return GetInnerCache().ContainsKey(key);
        }
        public override bool Remove(string[] keys)
        {
            foreach (string key in keys)
            {
                if (ContainsKey(key))
                    GetInnerCache().Remove(key);
            }
            // As in the Redis version, only the first key decides the result.
            return !ContainsKey(keys.Length == 0 ? "" : keys[0]);
        }
        public override bool Remove(string key)
        {
            if (ContainsKey(key))
                GetInnerCache().Remove(key);
            return !ContainsKey(key);
        }
        public override void Clear()
        {
           GetInnerCache().Clear();
        }
        protected virtual string GetSessionID()
        {
            // Needs a current HTTP request with session state. Outside one, HttpContext.Current is
            // null and this throws.
            return System.Web.HttpContext.Current.Session.SessionID;
        }
        protected ICache GetCache()
        {
            return null;
        }
        protected virtual Hashtable GetInnerCache()
        {
            // The table is created on first use and stored under "CacheSession" plus the session
            // ID, so each session sees only its own entries.
            object sessionCache = System.Web.HttpContext.Current.Session["CacheSession" + GetSessionID()];
            if (sessionCache == null)
            {
                sessionCache = new Hashtable();
                System.Web.HttpContext.Current.Session["CacheSession" + GetSessionID()] = sessionCache;
            }
            return (Hashtable)sessionCache;
        }
        public override string GetString(string key)
        {
            // A missing key yields null; a stored value that is not a string throws
            // InvalidCastException.
            return (string)this[key];
        }
        public override string Get(string key)
        {
            return (string)this[key];
        }
        public override void Set(string key, string value)
        {
            this[key] = value;
        }
        public override void SetString(string key, string value)
        {
            this[key] = value;
        }
    }
}
