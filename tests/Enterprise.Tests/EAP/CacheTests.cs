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
    }
}
