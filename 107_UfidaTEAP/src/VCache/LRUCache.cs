/*
 * Wraps an MRU structure with a fixed entry limit behind ICache, cloning each value on Add and
 * keying entries through KeyNode objects. Add deletes any node under the new node's hash code
 * before inserting, while Contains looks up by the key's own hash code. Add, Remove and Clear are
 * serialized on a private lock. Most MRU calls are wrapped so that exceptions are logged at debug
 * level and turned into a neutral result (0, null, false or no change) instead of reaching the
 * caller.
 */
namespace Ufida.T.EAP.VCache
{
	using System;
	using System.Collections;

	using Ufida.T.EAP.Core;
	using Ufida.T.EAP.Logging;
	using Ufida.T.EAP.Aop.Util;
	using Ufida.T.EAP.Data.Tree;

	[Serializable]
	public class LRUCache : ICache, ICloneable
	{
		#region "---------------- Constant ----------------"
		
		private const int rwLockTimeOut = 5000;
		#endregion

		#region "---------------- Field ----------------"
		
		private string cacheName="";
		
		/// <summary>
		/// Default of 10000 entries.
		/// </summary>
		private int cacheSize = 10000;

		private static readonly ILog log = LogFactory.getInstance().getLogger(typeof(LRUCache).Name);

		#endregion

		#region "---------------- Prototype ----------------"
		
		private MRU mru;

		private object lockObject;

		#endregion

		#region "---------------- Contructor ----------------"
		
		public override bool Equals(object obj)
		{
			if (mru == null)
			{
				log.Debug("[LRUCache][Equals] Value is null");
				return false;
			}
			
			if (obj is LRUCache)
			{
				return this.mru.Equals(((LRUCache)obj).mru);
			}
			else if (obj is MRU)
			{
				return this.mru.Equals(obj);
			}
			else
			{
				log.Debug("[LRUCache][Equals] Run Here");
				return base.Equals(obj);
			}
		}

		public override string ToString()
		{
			return mru.ToString();
		}

		public LRUCache(string cacheName):this(cacheName, 10000)
		{
		}

		public LRUCache(int cacheSize):this(typeof(LRUCache).Name, cacheSize)
		{
		}

		public LRUCache(string cacheName, int cacheSize)
		{
			// The MRU gets an empty name, and the cache's own name lives only in cacheName.
			// cacheSize is kept so that Clone can build an MRU with the same limit.
			mru = new MRU(string.Empty,cacheSize);

			CacheName = cacheName;

			this.cacheSize = cacheSize;

			lockObject = new object();
		}

		#endregion

		#region "----------------- Public Property -------------------"

		public string CacheName
		{
			get{ return cacheName;}
			set{ cacheName = value;}
		}

		#endregion

		#region "---------------- ICloneable Implementation ----------------"

		/// <summary>
		/// Copies entry by entry through the public indexer and Add, so the copy gets its own MRU
		/// and lock, and Add clones each value again. Entries whose read returns null are skipped.
		/// </summary>
		public object Clone()
		{
			LRUCache currentTemp = new LRUCache(this.cacheName, this.cacheSize);
			ICollection keys = this.Keys;
			if (keys != null)
			{
				foreach (object key in keys)
				{
					ICloneable value = this[key];
					if (value != null)
					{
						currentTemp.Add(key, value);
					}
				}
			}
			return currentTemp;
		}
		#endregion

		#region "---------------- ICache Implementation ----------------"

		public int Count
		{
			get
			{
				try
				{
					return mru.Count;
				}
				catch(Exception e)
				{
					log.Debug(e.Message);
					log.Debug(e.StackTrace);
					// Any failure inside the MRU reports the cache as empty rather than throwing.
					return 0;					
				}
			}
		}

		public ICollection Keys
		{
			get{ return mru.Keys;}
		}

		public ICollection Values
		{
			get{ return mru.Values;}
		}

		public ICloneable this[object key]
		{
			get
			{
				return this[key, CacheIsolationLevel.SERIALIZABLE];
			}
			set{ Add(key, value);}
		}

		public ICloneable this[object key, CacheIsolationLevel level]
		{
			get
			{
				try
				{
					// Both indexers end here and the isolation level is not used. Any exception
					// from the MRU lookup or from the cast gives null.
					return (ICloneable)mru[key];
				}
				catch(Exception e)
				{
					log.Debug(e.Message);
					log.Debug(e.StackTrace);
					return null;					
				}
			}
		}

		public void Remove(object key)
		{
			lock(lockObject)
			{
				try
				{
					//Mru 里面没有除去 key
					mru.removeNode(new KeyNode(key));
				}
				catch(Exception e)
				{
					log.Debug(e.Message);
					log.Debug(e.StackTrace);
				}
			}
		}

		public void Clear()
		{
			lock(lockObject)
			{
				try
				{
					mru.removeAll();
				}
				catch(Exception e)
				{
					log.Debug(e.Message);
					log.Debug(e.StackTrace);
				}
			}
		}

		public void Add(object key, ICloneable value)
		{
			Node node = new KeyNode(key);
			int code = node.GetHashCode();
			// The value is cloned before the lock is taken, and the clone must also implement
			// IComparable. Otherwise the cast throws outside the try block and reaches the caller;
			// a null value throws here too.
			node.val = (IComparable)value.Clone();

			lock(lockObject)
			{
				try
				{
					// Any node stored under the same hash code is deleted before the new node is
					// inserted. An error in either step is logged and the add is dropped.
					mru.deleteNode(code);
					mru.insert(node);
				}
				catch(Exception e)
				{
					log.Debug(e.Message);
					log.Debug(e.StackTrace);
				}
			}
		}

		public bool Contains(object key)
		{
			try
			{
				// Uses the key's hash code, so a null key throws inside the try and is reported as
				// false.
				return mru.find(key.GetHashCode());
			}
			catch(Exception e)
			{
				log.Debug(e.Message);
				log.Debug(e.StackTrace);
				return false;					
			}
		}

		#endregion
	}
}
