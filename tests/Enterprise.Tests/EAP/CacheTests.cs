using System;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.VCache;
using Xunit;

namespace Enterprise.Tests.EAP
{
    public class CacheTests
    {
        [Fact]
        public void MemoryCacheIsKeptPerSessionAndHoldsClones()
        {
            ICache first;
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                first = CacheManager.getMemoryCache("Units", CacheType.HashtableCache);
                first.Add("kg", "kilogram");
                Assert.Same(first, CacheManager.getMemoryCache("Units", CacheType.HashtableCache));
            }
            using (new UserSession(Guid.NewGuid().ToString()).Register())
            {
                Assert.False(CacheManager.getMemoryCache("Units", CacheType.HashtableCache).Contains("kg"));
            }
            Assert.Equal("kilogram", first["kg"]);
        }

        [Fact]
        public void RemoveCacheDropsTheEntriesOfTheCache()
        {
            RedisCacheManager.StringSet("Rates_zh-CNusd", "7.1");

            RedisCacheManager.RemoveCache("Rates");

            Assert.Null(RedisCacheManager.StringGet("Rates_zh-CNusd"));
        }

        [Fact]
        public void LruCacheHoldsItsSizeDroppingTheLeastRecentlyAdded()
        {
            LRUCache cache = new LRUCache("Units", 2);
            cache.Add("kg", "kilogram");
            cache.Add("m", "metre");
            cache.Add("s", "second");

            Assert.Equal(2, cache.Count);
            Assert.False(cache.Contains("kg"));
            Assert.True(cache.Contains("s"));
        }

        [Fact]
        public void MruCacheHoldsAnAddedKeyUntilItIsRemoved()
        {
            Ufida.T.EAP.Aop.Util.MRU cache = new Ufida.T.EAP.Aop.Util.MRU(3, "Units");
            cache.Add("kg", "kilogram");
            Assert.Equal("kilogram", ((Ufida.T.EAP.Aop.Util.DoublyLinkedListNode)cache["kg"]).Value);

            cache.Remove("kg");

            Assert.Null(cache["kg"]);
        }
    }
}
