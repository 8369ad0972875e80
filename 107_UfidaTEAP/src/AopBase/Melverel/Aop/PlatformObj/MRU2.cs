/*
 * Keeps entries in a concurrent dictionary under a count limit, evicting the least recently
 * accessed ones when the count passes the limit and running background scans for expired entries.
 * _cacheSize counts entries and changes through Interlocked only when TryAdd or TryRemove
 * succeeds. _clock is a shared timestamp refreshed by the scan starter and by compaction, and
 * LastAccessed is stamped from it rather than from the current time. Each Add may queue a
 * compaction on the thread pool and start an expiry scan on a task.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Threading.Tasks;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.AopBase.Melverel.Aop.PlatformObj
{
	[Serializable]
	public class MRU2
	{
		private ILog _logger;
		private int _sizeLimit;
		private readonly ConcurrentDictionary<object, MRU2Entity> _entries;
		private DateTime _lastExpirationScan;
		private TimeSpan _expirationScanFrequency;
		private DateTime _clock;
	    /// <summary>
	    /// Entry count, not a memory size; Size reads it atomically.
	    /// </summary>
	    private long _cacheSize;

		private double _compactionPercentage;

		public int SizeLimit { get { return _sizeLimit; } private set { _sizeLimit = value; } }

	    /// <summary>Gets or sets the minimum length of time between successive scans for expired items.</summary>
	    /// <returns>The minimum length of time between successive scans for expired items. </returns>
	    public TimeSpan ExpirationScanFrequency { get { return _expirationScanFrequency; } set { _expirationScanFrequency = value; } }

	    internal long Size => Interlocked.Read(ref this._cacheSize);

	    /// <summary>Gets or sets a numeric value that indicates the portion of the cache that is freed up when cache capacity is exceeded.</summary>
	    /// <returns>A numeric value that represents a percentage of the cache size to free.</returns>
	    public double CompactionPercentage { get { return _compactionPercentage; } set { _compactionPercentage = value; } }

		/// <summary>
		/// A negative limit is rejected. Zero is accepted, in which case every successful Add
		/// queues compaction. The constructor also starts the first expiry scan.
		/// </summary>
		public MRU2(int sizeLimit, string name)
		{
			this._logger = LogManager.ForSource(name);
			if (sizeLimit < 0)
				throw new ArgumentOutOfRangeException(nameof(sizeLimit), "Argument cannot be negative");
			this.SizeLimit = sizeLimit;
			this._entries = new ConcurrentDictionary<object, MRU2Entity>();
		    this.StartScanForExpiredItems();
        }

		private void StartScanForExpiredItems()
		{
			this._clock = DateTime.Now;
			var now = _clock;
			// Scans only when more than ExpirationScanFrequency has passed since the last scan.
			// With the defaults of zero frequency and DateTime.MinValue, the first call always
			// scans and later ones nearly always do.
			if (!(now - _lastExpirationScan > _expirationScanFrequency))
				return;
			Task.Factory.StartNew(state => ScanForExpiredItems((MRU2)state), this);
		}

		/// <summary>
		/// Asks each entry whether it expired as of the scan time and removes the ordinary ones.
		/// For a key whose text contains "LIST" in any case, the entry is taken out, its
		/// List&lt;DWDBAccInfo&gt; drops every item whose AccountType equals the key's second '-'
		/// segment, and the same entry is added back.
		/// </summary>
		private static void ScanForExpiredItems(MRU2 cache)
		{
			cache._lastExpirationScan = cache._clock;
			foreach (var keyValuePair in cache._entries)
			{
				var value = keyValuePair.Value;
				var str = keyValuePair.Key;
				if (value.CheckExpired(cache._lastExpirationScan))
				{
					if (!str.ToString().ToUpper().Contains("LIST"))
					{
						if (cache._entries.TryRemove(str, out _))
						Interlocked.Add(ref cache._cacheSize, -1L);
					}
					else
					{
					    if (cache._entries.TryRemove(str, out var mru2Entity))
					    {
					        var actualList = (mru2Entity.Value as List<DWDBAccInfo>);
					        // The key text must contain a '-', or index [1] throws; for "LIST-A"
					        // the account type is "A".
					        var accountType = str.ToString().Split('-')[1];
					        var finalList = new List<DWDBAccInfo>();
					        foreach (var item in actualList)
					        {
					            if (item.AccountType == accountType)
					                finalList.Add(item);
					        }
					        // Removes items from the stored list itself, so the entry added back
					        // below holds the filtered list.
					        actualList.RemoveAll(s => finalList.Contains(s));
					        Interlocked.Add(ref cache._cacheSize, -1L);
					    }
					    if (cache._entries.TryAdd(str, mru2Entity))
							Interlocked.Add(ref cache._cacheSize, 1L);
					}
				}
			}
			cache._lastExpirationScan = cache._clock;
		}

		/// <summary>Attaches a MemoryCache entry to the current MemoryCache instance.</summary>
		/// <param name="key">The key (unique identifier) for a cache entry.</param>
		/// <param name="value">The object to insert.</param>
		/// <exception cref="T:System.ArgumentNullException">The <paramref name="key" /> parameter is null.</exception>
		public void Add(object key, MRU2Entity value)
		{
			if (key == null)
				throw new ArgumentNullException(nameof(key), "Argument cannot be null");
			// Key and LastAccessed are written onto value before TryAdd, so they are set even when
			// the key already exists and the stored entry is kept unchanged.
			value.Key = key;
			value.LastAccessed = this._clock;

		    if (_entries.TryAdd(key, value))
		    {
		        Interlocked.Add(ref this._cacheSize, 1L);
		        TriggerOvercapacityCompaction();
		    }
		    this.StartScanForExpiredItems();
			
		}

		/// <summary>
		/// Compares the entry count with SizeLimit. Compaction runs on the thread pool, so Add
		/// returns at once.
		/// </summary>
		private void TriggerOvercapacityCompaction()
		{
			this._clock = DateTime.Now;
            if (this._cacheSize <= this.SizeLimit)
                return;
            ThreadPool.QueueUserWorkItem(s => OvercapacityCompaction((MRU2)s), this);
        }

		private static void OvercapacityCompaction(MRU2 cache)
		{
			cache._clock = DateTime.Now;
			var _cacheSize = cache._cacheSize;
			// Removal target is CompactionPercentage times the count. With 11 entries and 0.2 the
			// target is 2.2; removals leave 1.2, then 0.2, and the third removal sees -0.8 and
			// stops, so three entries go. With the default of 0, one entry is still removed.
			var entryRemovedCount = cache.CompactionPercentage * _cacheSize;
		    // Oldest LastAccessed first, so the least recently read or added entries go first.
		    foreach (var item in cache._entries.Values.OrderBy(entry => entry.LastAccessed))
		    {
		        if (cache._entries.TryRemove(item.Key, out _))
		        {
		            Interlocked.Add(ref cache._cacheSize, -1L);
		            if (entryRemovedCount - 1d > 0)
		            {
		                entryRemovedCount -= 1;
		            }
		            else
		                break;
                }
		    }
		}

		public void Remove(object key)
		{
			if (key == null)
				throw new ArgumentNullException(nameof(key), "Argument cannot be null");
			// The count drops only when the key was actually present.
			if (!_entries.TryRemove(key, out _))
				return;
			Interlocked.Add(ref this._cacheSize, -1L);
		}

		/// <summary>
		///     清空所有缓存
		/// </summary>
		public void ClearAll()
		{
			this._entries.Clear();
			Interlocked.Exchange(ref this._cacheSize, 0L);
		}

		/// <summary>
		///     返回缓存中所有关键词
		/// </summary>
		public List<object> Keys()
		{
			// Returns a snapshot copy, so later changes to the cache do not alter the list.
			return (from key in _entries.Keys select key).ToList();

		}

		/// <summary>
		/// 取当前缓存键值对关联的值
		/// </summary>
		public MRU2Entity this[object key]
		{
			get
			{
				if (key == null)
					throw new ArgumentNullException(nameof(key), "Argument cannot be null");
				if (!_entries.TryGetValue(key, out var mru2Entity))
					return null;
				// A read refreshes LastAccessed to _clock, which moves the entry later in
				// compaction order.
				mru2Entity.LastAccessed = this._clock;
				return mru2Entity;
			}
			set
			{
				if (key == null)
					throw new ArgumentNullException(nameof(key), "Argument cannot be null");
				if (value == null)
					throw new ArgumentNullException(nameof(value), "Argument cannot be null");
				// Setting through the indexer is an Add, so an existing key is not replaced.
				Add(key, value);
			}
		}
	}
}
