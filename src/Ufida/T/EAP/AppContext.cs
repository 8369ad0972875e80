namespace Ufida.T.EAP
{
    using System;
    using System.Collections.Generic;
    using Ufida.T.Account.Interface.Service;

    /// <summary>
    /// 应用上下文：会话管理和缓存
    /// </summary>
    public class AppContext
    {
        private static readonly SessionContext session = new SessionContext();

        private static readonly RedisContext redis = new RedisContext();

        /// <summary>
        /// The platform configuration: the application's root.
        /// </summary>
        public static Ufida.T.EAP.MDD.Common.PlatformParams GetPlatform()
        {
            return new Ufida.T.EAP.MDD.Common.PlatformParams { RootPath = Ufida.T.EAP.MDD.Common.F1Operator.getRootPath() };
        }

        /// <summary>
        /// 会话
        /// </summary>
        public static SessionContext Session
        {
            get { return session; }
        }

        /// <summary>
        /// 缓存条目。站点不连Redis，条目保存在进程内，到期失效。
        /// </summary>
        public static RedisContext Redis
        {
            get { return redis; }
        }

        public class SessionContext
        {
            public AppSessionManager AppSessionManager
            {
                get { return AppSessionManager.GetAppSessionManager(); }
            }
        }

        public class RedisContext
        {
            private readonly Dictionary<string, KeyValuePair<object, DateTime>> entries = new Dictionary<string, KeyValuePair<object, DateTime>>();

            public T GetEntry<T>(string key)
            {
                lock (this.entries)
                {
                    KeyValuePair<object, DateTime> entry;
                    if (this.entries.TryGetValue(key, out entry) && entry.Value > DateTime.Now)
                    {
                        return (T)entry.Key;
                    }
                    return default(T);
                }
            }

            public void SetEntry(string key, object value, TimeSpan expiry)
            {
                lock (this.entries)
                {
                    this.entries[key] = new KeyValuePair<object, DateTime>(value, DateTime.Now + expiry);
                }
            }
        }
    }
}
