namespace NetJoin.Framework.Mutex
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 带过期时间的命名锁。站点单进程运行，锁保存在进程内。
    /// </summary>
    public class RedLock
    {
        private static readonly Dictionary<string, DateTime> held = new Dictionary<string, DateTime>();

        private readonly string name;

        private string key;

        public RedLock(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// 取锁，锁在expiry后自动失效；锁被他人持有时返回false
        /// </summary>
        public bool Lock(string key, TimeSpan expiry)
        {
            lock (held)
            {
                DateTime until;
                if (held.TryGetValue(key, out until) && until > DateTime.Now)
                {
                    return false;
                }
                held[key] = DateTime.Now + expiry;
                this.key = key;
                return true;
            }
        }

        public void UnLock()
        {
            lock (held)
            {
                if (this.key != null)
                {
                    held.Remove(this.key);
                    this.key = null;
                }
            }
        }
    }
}
