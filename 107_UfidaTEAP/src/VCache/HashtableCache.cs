/*
 * Keeps values in a synchronized Hashtable under arbitrary keys. Add and the indexer setter store
 * a clone of the caller's value, and each read returns another clone, so callers and the cache
 * never hold the same top-level object. Add, Remove and Clear also serialize on a private lock.
 * Count, Keys, Values and Contains read the table directly, without taking that lock.
 */
namespace Ufida.T.EAP.VCache
{
	using System;
	using System.Collections;
	using Ufida.T.EAP.Logging;

	[Serializable]
	public class HashtableCache : ICache, ICloneable
	{
		private static readonly ILog Log = LogFactory.getInstance().getLogger(typeof(HashtableCache).Name);
		
		private string cacheName = "";
		private Hashtable valueHash;

		private object lockObject;

		#region "---------------- Contructor ----------------"
		
		/// <summary>
		/// The underlying tables are compared with Hashtable.Equals, which is the reference
		/// comparison inherited from object. Two caches therefore match only when they share one
		/// table instance.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (valueHash == null)
			{
				Log.Debug("[HashtableCache][Equals] HashTable is null");
				return false;
			}
			
			if (obj is HashtableCache)
			{
				return valueHash.Equals(((HashtableCache)obj).valueHash);
			}
			else if (obj is Hashtable)
			{
				return this.valueHash.Equals(obj);
			}
			else
			{
				Log.Debug("[HashtableCache][Equals] Run Here");
				return base.Equals(obj);
			}
		}

		public override string ToString()
		{
			if (valueHash == null)
			{
				return "HashtableCache is Empty";
			}
			else
			{
				return valueHash.ToString();
			}
		}

		static HashtableCache()
		{
		}

		#endregion

		public HashtableCache(string cacheName)
		{
			lockObject = new object();

			// The table starts with capacity 10 and a load factor of 1.0. The Synchronized wrapper
			// serializes individual writes to the table.
			this.valueHash = Hashtable.Synchronized(new Hashtable(10, 1.0f));

			this.CacheName = cacheName;
		}
		#region ICache Members

		public string CacheName
		{
			get{ return cacheName;}
			set{ cacheName = value;}
		}

		#endregion

		#region ICloneable Members

		public object Clone()
		{
			HashtableCache currentTemp = new HashtableCache(this.cacheName);
			// Hashtable.Clone is shallow: the copy gets its own table but shares the stored value
			// objects with this cache. Callers still get clones, because every read clones again.
			currentTemp.valueHash = (Hashtable)this.valueHash.Clone();
			return currentTemp;
		}
		#endregion	

		#region ICache Members

		public int Count
		{
			get{ return this.valueHash.Count;}
		}

		public ICollection Keys
		{
			get{ return this.valueHash.Keys;}
		}

		public ICollection Values
		{
			get{ return this.valueHash.Values;}
		}

		public ICloneable this[object key]
		{
			get
			{
				ICloneable cached = (ICloneable)this.valueHash[key];
				if(cached == null)
				{
					return null;
				}
				// Each read returns a new clone, so callers can change the result without touching
				// the cached entry. The entry is read once, and that same object is cloned.
				return (ICloneable)cached.Clone(); 
			}
			set{this.Add(key, value);}
		}

		public ICloneable this[object key, CacheIsolationLevel level]
		{
			// The isolation level is not used; this behaves exactly like the plain indexer.
			get { return this[key]; }
		}

		public void Remove(object key)
		{
			lock(lockObject)
			{
				this.valueHash.Remove(key);
			}
		}

		public void Clear()
		{
			lock(lockObject)
			{
				this.valueHash.Clear();
			}
		}

		public void Add(object key, ICloneable value)
		{
			lock(lockObject)
			{
				// The clone is what gets stored, so later changes to the caller's object don't
				// reach the cache. An existing key is overwritten. A null value throws
				// NullReferenceException here.
				this.valueHash[key] = value.Clone();
			}
		}

		public bool Contains(object key)
		{
			return this.valueHash.Contains(key);
		}

		#endregion
	}
}
