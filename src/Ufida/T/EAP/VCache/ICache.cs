using System;
using System.Collections;

namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// An in-process cache of cloneable values by key (HashtableCache, LRUCache).
    /// </summary>
    public interface ICache
    {
        string CacheName { get; set; }

        int Count { get; }

        ICollection Keys { get; }

        ICollection Values { get; }

        ICloneable this[object key] { get; set; }

        ICloneable this[object key, CacheIsolationLevel level] { get; }

        void Add(object key, ICloneable value);

        bool Contains(object key);

        void Remove(object key);

        void Clear();
    }
}
