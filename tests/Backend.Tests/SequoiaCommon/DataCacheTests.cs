/*
 * Checks a named data cache from DataCacheFactory. InsertOnly keeps the first value. A held lock
 * blocks a second lock, and blocks an unlock with a token rebuilt from the same key, while a write
 * carrying the held token still succeeds. UpdateOnlyIfValueMatch writes only while the current
 * value equals Match. Each test uses a cache name with a new Guid, so the tests share no entries.
 */
using System;
using CYRETIX.Sequoia.Common.CommonCaching;
using Xunit;

namespace Backend.Tests.SequoiaCommon
{
    public class DataCacheTests
    {
        [Fact]
        public void LockTokenGuardsTheKeyAndInsertOnlyKeepsTheFirstValue()
        {
            var cache = DataCacheFactory.Instance.GetDataCache("DataCacheTests-" + Guid.NewGuid());
            Assert.True(cache.Add("job", "first", new CacheAddOptions { UpdateType = CacheInsertType.InsertOnly }));
            Assert.False(cache.Add("job", "second", new CacheAddOptions { UpdateType = CacheInsertType.InsertOnly }));
            Assert.Equal("first", cache.Get<string>("job"));

            var token = cache.Lock("job");
            Assert.NotNull(token);
            Assert.Null(cache.Lock("job"));
            // A token made from the key alone is not the issued token, so Unlock refuses it and
            // the lock stays held.
            Assert.False(cache.Unlock(new CacheLockToken(token.Key)));
            Assert.True(cache.Add("job", "third", new CacheAddOptions { UpdateType = CacheInsertType.UpdateOnly, LockToken = token }));
            Assert.True(cache.Unlock(token));
            Assert.Equal("third", cache.Get<string>("job"));
        }

        [Fact]
        public void UpdateOnlyIfValueMatchUpdatesWhenTheMatchIsAnEqualValue()
        {
            var cache = DataCacheFactory.Instance.GetDataCache("DataCacheTests-" + Guid.NewGuid());
            cache.Add("mucr", 1);
            // The Match value 1 is boxed apart from the stored 1, so equal values decide, not the
            // same object. After the update to 2, the same match fails.
            Assert.True(cache.Add("mucr", 2, new CacheAddOptions { UpdateType = CacheInsertType.UpdateOnlyIfValueMatch, Match = 1 }));
            Assert.False(cache.Add("mucr", 3, new CacheAddOptions { UpdateType = CacheInsertType.UpdateOnlyIfValueMatch, Match = 1 }));
            Assert.Equal(2, cache.Get<int>("mucr"));
        }
    }
}
