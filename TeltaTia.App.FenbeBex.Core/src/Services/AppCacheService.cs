using System.Collections.Generic;
using TeltaTia.App.FenbeBex.Core.Common;
using TeltaTia.App.FenbeBex.Core.Interfaces;
using TeltaTia.App.FenbeBex.Core.ViewModels;

namespace TeltaTia.App.FenbeBex.Core.Services
{
    /// <summary>
    /// Keeps the cached lists shared across view models.
    /// </summary>
    public class AppCacheService
    {
        private static AppCacheService _instance;

        // This instance method is only for the Teltatia Portable Class Library's other dependencies so iOS/Android implementations will use their respective injected services...
        public static AppCacheService Instance => _instance ?? (_instance = new AppCacheService());


        // ==============
        //  CONSTRUCTOR

        public AppCacheService()
        {
            // Initiate cache items...
            AtpWorldRanking = new CacheItem<List<RankingItemViewModel>>
            {
                CachedData = new List<RankingItemViewModel>(100)
            };

            // The lists are sized in advance for about 100 ranking entries.
            WtaWorldRanking = new CacheItem<List<RankingItemViewModel>>
            {
                CachedData = new List<RankingItemViewModel>(100)
            };

            // Editions
            Editions = new CacheItem<List<EditionItemViewModel>>
            {
                CachedData = new List<EditionItemViewModel>(8)
            };
        }
        

        // ========================
        //  Cache Service PROPERTIES

        // ATP World Rankings
        public ICache<List<RankingItemViewModel>> AtpWorldRanking { get; set; }

        // WTA World Rankings
        public ICache<List<RankingItemViewModel>> WtaWorldRanking { get; set; }

        // Major Tournaments (editions)
        public ICache<List<EditionItemViewModel>> Editions { get; set; }

    }
}
