/*
 * Checks that RankingViewModel loads one tour's ranking through the local server and keeps it in
 * the AppCacheService cache it is given. It also checks that WorldRankingViewModel.Load starts
 * both its ATP and WTA rankings and alerts on failure or when there is no network. Every load is
 * awaited through WaitUntilLoaded, which polls IsInitialized and IsBusy. The cache test shares
 * AppCacheService.Instance.AtpWorldRanking between two view models, so the fixture's Reset, which
 * clears that cache, must run before each test.
 */
using System.Linq;
using TeltaTia.App.FenbeBex.Core.Services;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using Xunit;
using static FenbeBex.Tests.Loaders.GracenoteFixture;

namespace FenbeBex.Tests.Loaders
{
    /// <summary>
    /// RankingViewModel and the WorldRankingViewModel that holds one per tour.
    /// </summary>
    [Collection(GracenoteCollection.Name)]
    public class RankingLoadTests
    {
        private readonly GracenoteFixture _fixture;

        public RankingLoadTests(GracenoteFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
        }

        [Fact]
        public void LoadListsEachToursWholeRankingOrderedByRankSort()
        {
            _fixture.Serve(new
            {
                rankings = new uint[] { 3, 11, 1, 7, 5, 9, 2, 12, 4, 10, 6, 8 }.Select(r => Ranking("atp", r))
                    .Concat(new[] { Ranking("wta", 2), Ranking("wta", 1) })
            });
            var vm = new WorldRankingViewModel();

            vm.Load();
            WaitUntilLoaded(vm.AtpWorldRanking);
            WaitUntilLoaded(vm.WtaWorldRanking);

            Assert.Equal(Enumerable.Range(1, 12).Select(r => "atp" + r), vm.AtpWorldRanking.Items.Select(r => r.Person));
            // The WTA rows are served as 2 then 1 and must come back as wta1, wta2.
            Assert.Equal(new[] { "wta1", "wta2" }, vm.WtaWorldRanking.Items.Select(r => r.Person));
            Assert.Empty(Dialog.Alerts);
        }

        [Fact]
        public void LoadUsesAValidCacheWithoutRequestAndResetReloads()
        {
            _fixture.Serve(new { rankings = new[] { Ranking("atp", 2), Ranking("atp", 1) } });
            // This first load fills the shared ATP cache with atp1 and atp2.
            LoadAndWait(AtpRanking());

            _fixture.Serve(new { rankings = new[] { Ranking("atp", 4), Ranking("atp", 3) } });
            // The server now returns ranks 3 and 4, yet a fresh view model on the same cache still
            // shows atp1 and atp2.
            var cached = LoadAndWait(AtpRanking());
            Assert.Equal(new[] { "atp1", "atp2" }, cached.Items.Select(r => r.Person));

            // After Reset the next Load fetches again and gets the new rows, still sorted by rank.
            cached.Reset();
            LoadAndWait(cached);
            Assert.Equal(new[] { "atp3", "atp4" }, cached.Items.Select(r => r.Person));
        }

        [Fact]
        public void LoadFailureAlertsPerTourAndMarksTheRankingInitialized()
        {
            // A broken rankings array should make each tour alert on its own, giving two identical
            // titles.
            _fixture.Serve(new { rankings = Broken });
            var vm = new WorldRankingViewModel();

            vm.Load();
            WaitUntilLoaded(vm.AtpWorldRanking);
            WaitUntilLoaded(vm.WtaWorldRanking);

            Assert.Equal(new[] { "World ranking failure", "World ranking failure" }, Dialog.Alerts);
            // A failed load still sets IsInitialized, which is what lets WaitUntilLoaded return;
            // the items stay empty.
            Assert.True(vm.AtpWorldRanking.IsInitialized);
            Assert.Empty(vm.AtpWorldRanking.Items);
        }

        [Fact]
        public void WorldRankingOfflineAlertsAndLoadsNothingSoALaterLoadRetries()
        {
            _fixture.Serve(new { rankings = new[] { Ranking("atp", 1), Ranking("wta", 1) } });
            // The data is served before the network is switched off, so the later retry has one
            // row per tour to load.
            Device.IsNetworkAvailable = false;
            var vm = new WorldRankingViewModel();

            vm.Load();

            // The alert is read straight after Load returns, without any wait, and only one alert
            // appears for both tours.
            Assert.Equal(new[] { "No active network detected" }, Dialog.Alerts);
            Assert.False(vm.AtpWorldRanking.IsInitialized);
            // Neither ranking is marked initialized, which is what lets the second Load try again.
            Assert.False(vm.WtaWorldRanking.IsInitialized);

            Device.IsNetworkAvailable = true;
            vm.Load();
            WaitUntilLoaded(vm.AtpWorldRanking);
            WaitUntilLoaded(vm.WtaWorldRanking);
            Assert.Single(vm.AtpWorldRanking.Items);
            Assert.Single(vm.WtaWorldRanking.Items);
        }

        private static RankingViewModel AtpRanking()
        {
            // This is the app-wide ATP cache, shared with WorldRankingViewModel's own ATP ranking
            // and cleared by the fixture's Reset.
            return new RankingViewModel { Type = "atp", RankingCache = AppCacheService.Instance.AtpWorldRanking };
        }

        private static RankingViewModel LoadAndWait(RankingViewModel vm)
        {
            vm.Load();
            WaitUntilLoaded(vm);
            return vm;
        }

        private static void WaitUntilLoaded(RankingViewModel vm)
        {
            // IsInitialized is set once the rows (or the alert) are out, just before IsBusy clears.
            WaitUntil(() => vm.IsInitialized && !vm.IsBusy);
        }
    }
}
