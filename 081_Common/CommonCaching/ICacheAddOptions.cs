/*
 * Options for adding a cache entry: an optional time to live, a value to match, an insert mode and
 * a lock token.
 */
namespace CYRETIX.Sequoia.Common.CommonCaching {
    using System;

    public enum CacheInsertType { None, UpdateOnlyIfValueMatch, UpdateOnly, InsertOnly }


    public interface ICacheAddOptions {
        TimeSpan? TimeToLive { get; set; }
        object Match { get; set; }
        CacheInsertType UpdateType { get; set; }
        ICacheLockToken LockToken { get; set; }
    }
}
