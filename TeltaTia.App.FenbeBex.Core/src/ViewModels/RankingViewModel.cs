using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TeltaTia.App.FenbeBex.Core.Interfaces;
using TeltaTia.App.FenbeBex.Core.Services;
using TeltaTia.Common.Core;
using TeltaTia.Mvvm.Core;

namespace TeltaTia.App.FenbeBex.Core.ViewModels
{
    /// <summary>
    /// Loads one world ranking, from its cache when still valid and from the service otherwise.
    /// </summary>
    public class RankingViewModel : UiBaseViewModel
    {
        // Constructor
        public RankingViewModel()
        {
            // Load does nothing once IsInitialized is set; Reset clears it along with the cache.
            IsInitialized = false;
            Items = new ObservableCollection<RankingItemViewModel>();
        }

        public ObservableCollection<RankingItemViewModel> Items { get; }

        public ICache<List<RankingItemViewModel>> RankingCache { get; set; }

        public bool IsInitialized { get; set; }

        public string Type { get; set; }
        
        public void Reset()
        {
            // Clearing the cache as well forces the next Load to fetch from the service.
            RankingCache.ClearCache();
            IsInitialized = false;
        }

        public void Load()
        {
            // Prevent navigating away...  going back to previous or not refreshing
            if (IsBusy || IsInitialized)
                return;

            // IsBusy is raised here, on the calling (UI) thread, so a second Load returns at once.
            IsBusy = true;
            Task.Run(async () =>
            {
                OnUiThread(() =>
                {
                    Items.Clear();
                });

                try
                {
                    // Items from the cache and from the service pass through the same ordering
                    // below.
                    IEnumerable<RankingItemViewModel> items;
                    
                    // Check if cache is current...
                    if (RankingCache.IsValidCache)
                    {
                        // quick fix for issue in promisedata wherein 304's are not recognized
                        // force wait delay - on UI process if possible?
                        await Task.Delay(150);

                        // This is the same list object the cache holds, not a copy.
                        items = RankingCache.CachedData;
                    }
                    else
                    {
                        // Load world rankings from Gracenote.com Rankings Service. A null result
                        // makes AddRange throw, which ends in the failure alert.
                        items = await GracenoteDataService.GetWorldRankingAsync(Type, GracenoteDataService.English, null);

                        // Cache items
                        RankingCache.ClearCache();
                        // The cache is filled before sorting, so it keeps the service order; the
                        // sort runs again on every load.
                        RankingCache.CachedData.AddRange(items);
                        // Local time is stored; the cache validity check is expected to compare
                        // against the same clock.
                        RankingCache.CacheTime = System.DateTime.Now;
                    }

                    // Order list by ranks.
                    items = items.OrderBy(a => a.RankSort).ToList();

                    foreach (var ranking in items)
                    {
                        // Each row is posted to the UI thread on its own, so the list fills step
                        // by step.
                        OnUiThread(() =>
                        {
                            Items.Add(ranking);
                        });
                    }
                }
                catch
                {
                    OnUiThread(async () =>
                    {
                        await UiDialog.Instance.Dialogs.Alert("World ranking failure", "Loading the world rankings has failed. Please try again.");
                        return;
                    });
                }

                // Also set after a failure, so Load will not retry until Reset is called.
                IsInitialized = true;

                OnUiThread(() =>
                {
                    IsBusy = false;
                });
            });
        }
    }
}
