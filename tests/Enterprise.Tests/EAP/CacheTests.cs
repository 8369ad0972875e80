using System;
using System.Reflection;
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
        public void ClearingOneCacheKeepsTheEntriesOfOtherCaches()
        {
            string culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            RedisCacheManager.StringSet("Units_" + culture + "kg", "kilogram");
            RedisCacheManager.StringSet("Rates_" + culture + "usd", "7.1");
            object units = Activator.CreateInstance(typeof(RedisCacheManager), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { "Units" }, null);

            typeof(RedisCacheManager).GetMethod("Clear", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(units, null);

            Assert.Null(RedisCacheManager.StringGet("Units_" + culture + "kg"));
            Assert.Equal("7.1", RedisCacheManager.StringGet("Rates_" + culture + "usd"));
            RedisCacheManager.Remove("Rates_" + culture + "usd");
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
