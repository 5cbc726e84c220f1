using System;
using System.Collections;
using TeltaTia.App.FenbeBex.Core.Interfaces;

namespace TeltaTia.App.FenbeBex.Core.Common
{
    /// <summary>
    /// Defines an item that can be cached.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CacheItem<T> : ICache<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CacheItem{T}"/> class.
        /// </summary>
        public CacheItem()
        {
            // The default lifetime is one hour; callers may change MaxCacheDuration per item.
            MaxCacheDuration = new TimeSpan(1, 0, 0);
        }

        /// <summary>
        /// Gets or sets the cache time.
        /// </summary>
        /// <value>
        /// The cache time.
        /// </value>
        public DateTime? CacheTime { get; set; }

        /// <summary>
        /// Gets or sets the maximum duration of the cache.
        /// </summary>
        /// <value>
        /// The maximum duration of the cache.
        /// </value>
        public TimeSpan MaxCacheDuration { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is valid cache.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid cache; otherwise, <c>false</c>.
        /// </value>
        public bool IsValidCache
        {
            get
            {
                // Without a CacheTime the item is never valid. Example: cached 10:00 with one hour
                // is valid until just before 11:00 local time.
                if (CacheTime.HasValue)
                    return CacheTime.Value > DateTime.Now.Add(-MaxCacheDuration);
                else
                    return false;
            }
        }

        /// <summary>
        /// Gets or sets the cached data.
        /// </summary>
        /// <value>
        /// The cached data.
        /// </value>
        public T CachedData { get; set; }

        /// <summary>
        /// Clears the cache.
        /// </summary>
        public void ClearCache()
        {
            // List data is cleared in place, so the same list object stays and anyone holding it
            // sees it emptied; other data is reset to default.
            if (CachedData is IList)
                (CachedData as IList).Clear();
            else
                CachedData = default(T);

            // Resetting the time makes IsValidCache false even if the data were refilled.
            CacheTime = null;
        }
    }
}
