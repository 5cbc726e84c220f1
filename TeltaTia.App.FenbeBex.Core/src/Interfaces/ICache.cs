using System;

namespace TeltaTia.App.FenbeBex.Core.Interfaces
{
    /// <summary>
    /// Defines an item that can be cached.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ICache<T>
    {
         /// <summary>
         /// Null means nothing has been cached yet.
         /// </summary>
         DateTime? CacheTime { get; set; }

        TimeSpan MaxCacheDuration { get; set; }

        /// <summary>
        /// Implementations decide freshness from CacheTime and MaxCacheDuration.
        /// </summary>
        bool IsValidCache { get; }

         T CachedData { get; set; }

        void ClearCache();
    }
}
