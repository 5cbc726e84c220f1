/*
 * Fills a dashboard page with three match lists, two tournament-edition lists and two singles
 * rankings. Load checks the network, then InitializeLoad raises every busy flag and empties the
 * seven collections before four background loaders start without being awaited. Each loader reads
 * from the app cache when it is valid; otherwise it fetches from the data service and refills the
 * cache on a non-empty result, then filters, sorts and caps the items. Every collection add and
 * every busy-flag reset is posted through OnUiThread. Each loader clears its own flags in a
 * finally block, so a failed fetch still ends with that section no longer busy.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using TeltaTia.App.FenbeBex.Core.Services;
using TeltaTia.Mvvm.Core;
using TeltaTia.Common.Core;
using System.Collections.Generic;

namespace TeltaTia.App.FenbeBex.Core.ViewModels {

    /// <summary>
    /// The seven collections are created once in the constructor and exposed as get-only, so views
    /// stay bound to the same instances; a reload clears and refills them rather than replacing
    /// them.
    /// </summary>
    public class DashBoardViewModel : PageViewModel {

        /// <summary>
        /// Caps each match list and each edition list: only the first three items after sorting are
        /// added.
        /// </summary>
        public const int ItemCount = 3;
        /// <summary>
        /// Caps each world ranking at the ten entries with the lowest RankSort.
        /// </summary>
        public const int RankingCount = 10;

        #region Private Variables
        /// <summary>
        /// Per-section busy flags, raised together in InitializeLoad and lowered by the loader that
        /// fills the matching collection.
        /// </summary>
        private bool _atpSingleRankingIsBusy;
        private bool _wtaSingleRankingIsBusy;
        private bool _currentEditionsIsBusy;
        private bool _upcomingEditionsIsBusy;
        private bool _liveMatchesIsBusy;
        private bool _finishedMatchesIsBusy;
        private bool _upcomingMatchesIsBusy;
        #endregion

        #region Constructors
        public DashBoardViewModel () {
            this.AtpSingleRanking = new ObservableCollection<RankingItemViewModel>();
            this.WtaSingleRanking = new ObservableCollection<RankingItemViewModel>();

            this.CurrentEditions = new ObservableCollection<EditionItemViewModel>();
            this.UpcomingEditions = new ObservableCollection<EditionItemViewModel>();
            
            this.LiveMatches = new ObservableCollection<MatchItemViewModel>();
            this.FinishedMatches = new ObservableCollection<MatchItemViewModel>();
            this.UpcomingMatches = new ObservableCollection<MatchItemViewModel>();

            this.Menu = MenuService.CreateMenu();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Only clears IsInitialized; the collections keep their items until the next Load, which
        /// reloads them unless IsBusy is still set.
        /// </summary>
        public void Reset() {
            this.IsInitialized = false;
        }
        #region Load
        /// <summary>
        /// Runs at most one load per initialization: it returns at once while busy or already
        /// initialized. Because the loaders are started with Task.Run and not awaited, it returns
        /// before any data arrives, and loader exceptions are swallowed inside each loader rather
        /// than reaching this method.
        /// </summary>
        public async void Load () {
            if (this.IsBusy || this.IsInitialized)
                return;

            // Without a network the page is still marked initialized, so the alert shows once and
            // further Load calls do nothing until Reset is called.
            if(!DeviceInformation.Instance.Properties.IsNetworkAvailable) {
                this.IsInitialized = true;
                await UiDialog.Instance.Dialogs.Alert("No active network detected", "FenbeBex will not work efficiently without network connection.");
                return;
            }   

            // The busy flags are raised and all seven lists cleared here, on the calling (UI) thread,
            // before any loader starts, so no loader's items or cleared flags can be wiped by it.
            this.InitializeLoad();

            // Fire and forget processes
            Task.Run(LoadMatches);
            Task.Run(LoadEditions);
            Task.Run(LoadAtpRanking);
            Task.Run(LoadWtaRanking);
           
            // Set as soon as the loaders are started, not when they finish; while they run, IsBusy
            // is what blocks a second Load.
            this.IsInitialized = true;
        }
        #region Internal
        /// <summary>
        /// Must run before the loaders start: it sets the base IsBusy that Load checks and empties
        /// the lists that the loaders then append to.
        /// </summary>
        private void InitializeLoad () {
            base.IsBusy = true;
            this.AtpSingleRankingIsBusy = true;
            this.WtaSingleRankingIsBusy = true;

            this.CurrentEditionsIsBusy = true;
            this.UpcomingEditionsIsBusy = true;

            this.LiveMatchesIsBusy = true;
            this.UpcomingMatchesIsBusy = true;
            this.FinishedMatchesIsBusy = true;

            this.AtpSingleRanking.Clear();
            this.WtaSingleRanking.Clear();

            this.FinishedMatches.Clear();
            this.UpcomingEditions.Clear();
            this.UpcomingMatches.Clear();
            this.LiveMatches.Clear();
            this.CurrentEditions.Clear();
        }

        private void CleanupLoadMatches() {
            this.LiveMatchesIsBusy = false;
            this.FinishedMatchesIsBusy = false;
            this.UpcomingMatchesIsBusy = false;
        }

        /// <summary>
        /// Splits one live-match feed into three lists by the Live and Finished flags: live,
        /// finished, and neither. Each list takes the three items with the earliest DateUtc, so
        /// with finished matches at 10:00, 11:00, 12:00, 13:00 and 14:00 only the first three are
        /// shown. A match flagged both Live and Finished appears in both lists.
        /// </summary>
        private async Task LoadMatches () {
            try {
                var liveMatches = await GracenoteDataService.GetLiveMatchList();

                foreach (var matchItemViewModel in liveMatches.Where(m => m.Live).OrderBy(m => m.DateUtc).Take(ItemCount).ToList()) {
                    // Each add is posted separately to the UI thread; the foreach variable is
                    // fresh on each iteration, so each lambda adds its own item.
                    this.OnUiThread(() => LiveMatches.Add(matchItemViewModel));
                }

                foreach (var matchItemViewModel in liveMatches.Where(m => m.Finished).OrderBy(m => m.DateUtc).Take(ItemCount).ToList()) {
                    this.OnUiThread(() => FinishedMatches.Add(matchItemViewModel));
                }

                foreach (MatchItemViewModel matchItemViewModel in liveMatches.Where(m => !m.Finished && !m.Live).OrderBy(m => m.DateUtc).Take(ItemCount).ToList()) {
                    this.OnUiThread(() => UpcomingMatches.Add(matchItemViewModel));
                }

            } catch {
                // Matches failed to load
            } finally {
                // Runs on success and on failure, including a null feed that makes the Where call
                // throw, so all three match flags are cleared.
                this.OnUiThread(this.CleanupLoadMatches);
            }
        }
        private void CleanupLoadEdition () {
            this.CurrentEditionsIsBusy = false;
            this.UpcomingEditionsIsBusy = false;
        }
        
        /// <summary>
        /// Uses the cached editions while the cache is valid; otherwise it requests the editions of
        /// the current calendar year.
        /// </summary>
        private async Task LoadEditions () {
            try {
                IList<EditionItemViewModel> editions;

                // Download live feeds if not cached
                if (AppCacheService.Instance.Editions.IsValidCache)
                    editions = AppCacheService.Instance.Editions.CachedData;
                else {
                    // Load the editions of the current year
                    editions = await GracenoteDataService.GetEditionList(DateTime.Now.Year.ToString());
                    // A null or empty result is not cached, so the cache contents and CacheTime
                    // stay as they were.
                    if (editions != null && editions.Any()) {
                        AppCacheService.Instance.Editions.CachedData.Clear();
                        AppCacheService.Instance.Editions.CachedData.AddRange(editions);
                        AppCacheService.Instance.Editions.CacheTime = DateTime.Now;
                    }
                }

                // An edition is current when today falls between DateStart and DateEnd, both
                // inclusive, and upcoming when it starts after today. With today as 10 June, 5 to
                // 12 June is current, 20 June is upcoming, and 1 to 9 June is in neither list.
                // Both lists are sorted by start date and capped at ItemCount.
                var today = DateTime.Today;

                foreach (var editionItemViewModel in editions.Where(e => today >= e.DateStart && today <= e.DateEnd).OrderBy(a => a.DateStart).Take(ItemCount).ToList()) {
                    this.OnUiThread(() => this.CurrentEditions.Add(editionItemViewModel));
                }

                foreach (var editionItemViewModel in editions.Where(e => e.DateStart > today).OrderBy(a => a.DateStart).Take(ItemCount).ToList()) {
                    this.OnUiThread(() => this.UpcomingEditions.Add(editionItemViewModel));
                }
            } catch {
                // Editions failed to load
            } finally {
                // A null result from the service makes the first Where call throw; the catch
                // swallows it and both edition flags are still cleared here.
                this.OnUiThread(this.CleanupLoadEdition);
            }
        }
        
        /// <summary>
        /// Follows the same cache-or-fetch pattern as the editions for the ATP list, then adds the
        /// ten entries with the lowest RankSort to AtpSingleRanking.
        /// </summary>
        private async Task LoadAtpRanking () {
            try {
                IList<RankingItemViewModel> rankings;
                // Download live feeds if not cached
                if (AppCacheService.Instance.AtpWorldRanking.IsValidCache)
                    rankings = AppCacheService.Instance.AtpWorldRanking.CachedData;
                else {
                    // Load the ATP world ranking
                    rankings = await GracenoteDataService.GetWorldRankingAsync(GracenoteDataService.Atp);
                    if (rankings != null && rankings.Any()) {
                        AppCacheService.Instance.AtpWorldRanking.CachedData.Clear();
                        AppCacheService.Instance.AtpWorldRanking.CachedData.AddRange(rankings);
                        AppCacheService.Instance.AtpWorldRanking.CacheTime = DateTime.Now;
                    }
                }
                // ToList takes a snapshot of the sorted items before any add is posted to the UI
                // thread.
                foreach (var rankingItemViewModel in rankings.OrderBy(a => a.RankSort).Take(RankingCount).ToList()) {
                    this.OnUiThread(() => AtpSingleRanking.Add(rankingItemViewModel));
                }
            } catch {
                // Rankings failed to load
            } finally {
                this.OnUiThread(() => this.AtpSingleRankingIsBusy = false);  
            }
        }
        /// <summary>
        /// Mirrors the ATP loader for the WTA list and, in addition, lowers the page-wide IsBusy.
        /// </summary>
        private async Task LoadWtaRanking () {
            try {
                IList<RankingItemViewModel> rankings;
                // Download live feeds if not cached
                if (AppCacheService.Instance.WtaWorldRanking.IsValidCache)
                    rankings = AppCacheService.Instance.WtaWorldRanking.CachedData;
                else {
                    // Load the WTA world ranking
                    rankings = await GracenoteDataService.GetWorldRankingAsync(GracenoteDataService.Wta);
                    if (rankings != null && rankings.Any()) {
                        AppCacheService.Instance.WtaWorldRanking.CachedData.Clear();
                        AppCacheService.Instance.WtaWorldRanking.CachedData.AddRange(rankings);
                        AppCacheService.Instance.WtaWorldRanking.CacheTime = DateTime.Now;
                    }
                }
                foreach (var rankingItemViewModel in rankings.OrderBy(a => a.RankSort).Take(RankingCount).ToList()) {
                    this.OnUiThread(() => WtaSingleRanking.Add(rankingItemViewModel));
                }
            } catch {
                // Rankings failed to load
            } finally {
                this.OnUiThread(() => this.WtaSingleRankingIsBusy = false);  
            }
            // Runs after the try block whatever the outcome, since the catch swallows every
            // exception; this is the only place IsBusy is set back to false, so its timing depends
            // on the WTA loader alone.
            this.OnUiThread(() => this.IsBusy = false);
        }
        #endregion
        #endregion
        #endregion
        #region Public ViewModel Properties
        /// <summary>
        /// Filled only by LoadAtpRanking, one item per OnUiThread call, after InitializeLoad has
        /// emptied it.
        /// </summary>
        public ObservableCollection<RankingItemViewModel> AtpSingleRanking { get; }

        /// <summary>
        /// Drives the ATP section's loading state; true from InitializeLoad until the ATP loader's
        /// finally block runs.
        /// </summary>
        public bool AtpSingleRankingIsBusy {
            get { return this._atpSingleRankingIsBusy; }
            set { 
                SetField(ref this._atpSingleRankingIsBusy, value);
            }
        }

        public ObservableCollection<RankingItemViewModel> WtaSingleRanking { get; }

        public bool WtaSingleRankingIsBusy {
            get { return this._wtaSingleRankingIsBusy; }
            set {
                SetField(ref this._wtaSingleRankingIsBusy, value);
            }
        }



        public ObservableCollection<EditionItemViewModel> CurrentEditions { get; }

        public bool CurrentEditionsIsBusy {
            get { return this._currentEditionsIsBusy; }
            set {
                SetField(ref this._currentEditionsIsBusy, value);
            }
        }

        public ObservableCollection<EditionItemViewModel> UpcomingEditions { get; }

        public bool UpcomingEditionsIsBusy {
            get { return this._upcomingEditionsIsBusy; }
            set {
                SetField(ref this._upcomingEditionsIsBusy, value);
            }
        }

        public ObservableCollection<MatchItemViewModel> LiveMatches { get; }

        public bool LiveMatchesIsBusy {
            get { return this._liveMatchesIsBusy; }
            set {
                SetField(ref this._liveMatchesIsBusy, value);
            }
        }

        public ObservableCollection<MatchItemViewModel> FinishedMatches { get; }

        public bool FinishedMatchesIsBusy {
            get { return this._finishedMatchesIsBusy; }
            set {
                SetField(ref this._finishedMatchesIsBusy, value);
            }
        }

        public ObservableCollection<MatchItemViewModel> UpcomingMatches { get; }

        public bool UpcomingMatchesIsBusy {
            get { return this._upcomingMatchesIsBusy; }
            set {
                SetField(ref this._upcomingMatchesIsBusy, value);
            }
        }

        /// <summary>
        /// True once Load has started its loaders or shown the no-network alert; only Reset or
        /// another caller of this setter clears it.
        /// </summary>
        public bool IsInitialized { get; set; }

        #endregion
    }
}
