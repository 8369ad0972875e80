/*
 * Keeps per-user data under AppSession.Current.Cache, which it casts to a HashtableCache. An
 * LRUCache is held there under a key built from the current session's hash code, and item values
 * are read from and written to that LRUCache. The indexer reads through GetDataFromCache and
 * clones values that implement ICloneable. Writes go through SetCache, which accepts only non-null
 * ICloneable data and creates the LRUCache on first use.
 */
namespace Ufida.T.EAP.VCache
{
	using System;

	using Ufida.T.EAP.Core;
	using Ufida.T.EAP.Logging;

	/// <summary>
	/// 会话级别的缓存，缓存的生命期是从客户端登录到退出的区间。
	/// </summary>
	public sealed class UserSessionCache
	{
		private static ILog logSrv;

		static UserSessionCache()
		{
			logSrv = LogFactory.getInstance().getLogger(typeof(UserSessionCache).Name);
		}
		public UserSessionCache()
		{
		}

		public object this[string key]
		{
			get
			{
				object obj = this.GetDataFromCache(key);

				if (obj == null)
				{
					return null;
				}
				else
				{
					if (obj is ICloneable)
					{
						ICloneable temp = (ICloneable)obj;

						return temp.Clone();
					}
					else
					{
						return obj;
					}
				}
				
			}
			set{this.SetCache(key, value);}
		}

		private object GetDataFromCache(string key)
		{
			return this.GetCache(this.GetCacheKey(), key);
		}

		/// <summary>
		/// 根据会话来获取缓存
		/// </summary>
		public object GetCache(string cacheKey, string key)
		{
			object obj = null;
			
			// A null session cache, an empty cacheKey or a missing entry each yield null.
			// AppSession.Current itself must not be null.
			HashtableCache cache = (HashtableCache)AppSession.Current.Cache;
			
			if (cache == null)
			{
				return null;
			}
			else if (cacheKey == null || cacheKey.Length == 0)
			{
				return null;
			}
			else if (!cache.Contains(cacheKey))
			{
				return null;
			}
			else
			{
				// HashtableCache's indexer returns a clone, so sub is a copy of the stored
				// LRUCache.
				LRUCache sub = (LRUCache)cache[cacheKey];
			
				obj = (sub == null) ? null : sub[key];

				return obj;
			}
		}

		/// <summary>
		/// 根据会话来更新缓存
		/// </summary>
		public void SetCache(string key, object data)
		{
			HashtableCache cache = (HashtableCache)AppSession.Current.Cache;

			// Null keys, null data and data that is not ICloneable are all dropped without any
			// error.
			if (data == null || key == null)
			{
				return ;
			}
			else if (data is ICloneable)
			{
                logSrv.Debug("当前工作期下 UserSessionCache 对象为:"+data.ToString());
            }
			else
			{
				//禁止缓存的数据。
				return ;
			}
			
			string cacheKey = this.GetCacheKey();
			
			LRUCache sub = (LRUCache)cache[cacheKey];
			if (sub == null)
			{
				//创建新的 Cache
				string cacheDataKey = this.GetCacheDataKey(cacheKey);
				
				// The name is built from the session key. For a session whose hash code is 1234 it
				// is "SECSSION_CACHE::USRBUSIKEY=SECSSION_CACHE::SESSIONCONTEXT=1234".
				sub = (LRUCache)CacheManager.getMemoryCache(cacheDataKey, CacheType.LRUCache);
				
				//加入到会话缓存
				cache[cacheKey] = sub;
			}
			
			sub[key] = (ICloneable)data;
		}

		/// <summary>
		/// The session counts as expired exactly when there is no current session.
		/// </summary>
		private bool IsExpired()
		{
			if (AppSession.Current == null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private string GetCacheDataKey(string busiKey)
		{
			return "SECSSION_CACHE::USRBUSIKEY=" + busiKey;
		}

		private string GetCacheKey()
		{
			return "SECSSION_CACHE::SESSIONCONTEXT=" + AppSession.Current.GetHashCode();
		}
	}
}
