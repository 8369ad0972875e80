/*
 * Issues single-use keys. CreateKey stores a new GUID string with its creation time in one table
 * shared through Instance, and UseKey accepts a key once by removing it under the same lock, so
 * two callers cannot both succeed with it.
 */
using System;
using System.Collections;
using System.Web;
using System.Security.Cryptography;
namespace Ufida.T.SM.Login.Service
{
	public class SSOKeyManager
	{
		private Hashtable _keys = new Hashtable();

		private static SSOKeyManager _instance = new SSOKeyManager();
		public static SSOKeyManager Instance
		{
            get { return _instance; }
		}

        public string CreateKey()
        {
            string key = Guid.NewGuid().ToString();
            lock (_keys.SyncRoot)
            {
                _keys[key] = DateTime.Now;
            }
            return key;
        }

		public bool UseKey(string key)
		{
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            lock (_keys.SyncRoot)
            {
                if (!_keys.ContainsKey(key))
                {
                    return false;
                }
                _keys.Remove(key);
                return true;
            }
		}

        public int DateDiff(DateTime oldDateTime)
        {
            DateTime DateTime2 = DateTime.Now;
            TimeSpan ts = DateTime2.Subtract(oldDateTime);
            // Only the minutes component of the span is returned, not the total: a span of 1 hour
            // 5 minutes gives 5.
            return ts.Minutes;
        }
    }
}
