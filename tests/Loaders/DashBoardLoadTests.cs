using System.Linq;
using TeltaTia.App.FenbeBex.Core.Services;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using Xunit;
using static FenbeBex.Tests.Loaders.GracenoteFixture;

namespace FenbeBex.Tests.Loaders
{
    /// <summary>
    /// Tests in one xUnit collection share the fixture and do not run in parallel with each other.
    /// </summary>
    [Collection(GracenoteCollection.Name)]
    public class DashBoardLoadTests
    {
        private readonly GracenoteFixture _fixture;

        public DashBoardLoadTests(GracenoteFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
        }

        [Fact]
        public void LoadShowsTheFirstThreeLiveFinishedAndUpcomingMatchesByStartTime()
        {
            _fixture.Serve(new
            {
                matches = new[]
                {
                    Match(1, live: true, hour: 15), Match(2, live: true, hour: 9), Match(3, live: true, hour: 11), Match(4, live: true, hour: 10),
                    Match(5, finished: true, hour: 8), Match(6, finished: true, hour: 7), Match(7, finished: true, hour: 6), Match(8, finished: true, hour: 5),
                    Match(9, hour: 20), Match(10, hour: 18), Match(11, hour: 21), Match(12, hour: 19)
                }
            });

            var vm = LoadAndWait();

            // Live matches by start hour are 2 (9), 4 (10) and 3 (11); match 1 at 15 would be
            // fourth.
            Assert.Equal(new uint[] { 2, 4, 3 }, vm.LiveMatches.Select(m => m.MatchNr));
            // Finished matches are likewise ordered by start: 8 (5), 7 (6), 6 (7). Upcoming ones
            // come out as 10 (18), 12 (19), 9 (20).
            Assert.Equal(new uint[] { 8, 7, 6 }, vm.FinishedMatches.Select(m => m.MatchNr));
            Assert.Equal(new uint[] { 10, 12, 9 }, vm.UpcomingMatches.Select(m => m.MatchNr));
        }

        [Fact]
        public void LoadShowsThreeCurrentEditionsAroundTodayAndThreeUpcomingOnesByStartDate()
        {
            _fixture.Serve(new
            {
                editions = new[]
                {
                    Edition("ended yesterday", "atp", -9, -1),
                    Edition("starts today", "wta", 0, 6),
                    Edition("ends today", "gs", -10, 0),
                    Edition("running", "atp", -3, 3),
                    Edition("also starts today", "atp", 0, 1),
                    Edition("in nine days", "wta", 9, 12),
                    Edition("tomorrow", "atp", 1, 7),
                    Edition("in five days", "gs", 5, 19),
                    Edition("in two days", "atp", 2, 8)
                }
            });

            var vm = LoadAndWait();

            // Editions of every tour count as current. "starts today" and "also starts today" both
            // start on day 0, and the one served first takes third place.
            Assert.Equal(new[] { "ends today", "running", "starts today" }, vm.CurrentEditions.Select(e => e.Edition));
            // "in nine days" is fourth by start and dropped, and "ended yesterday" is in neither
            // list.
            Assert.Equal(new[] { "tomorrow", "in two days", "in five days" }, vm.UpcomingEditions.Select(e => e.Edition));
        }

        [Fact]
        public void LoadShowsTheTopTenOfEachTourByRankSort()
        {
            // Twelve ATP and eleven WTA rankings are served out of order, and each tour keeps
            // ranks 1 to 10.
            _fixture.Serve(new
            {
                rankings = new uint[] { 12, 3, 7, 1, 11, 5, 9, 2, 10, 4, 8, 6 }.Select(r => Ranking("atp", r))
                    .Concat(new uint[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1 }.Select(r => Ranking("wta", r)))
            });

            var vm = LoadAndWait();

            Assert.Equal(Enumerable.Range(1, 10).Select(r => "atp" + r), vm.AtpSingleRanking.Select(r => r.Person));
            Assert.Equal(Enumerable.Range(1, 10).Select(r => "wta" + r), vm.WtaSingleRanking.Select(r => r.Person));
        }

        [Fact]
        public void LoadFillsTheCachesAndUsesThemWhileValidButAlwaysFetchesTheMatches()
        {
            _fixture.Serve(new
            {
                rankings = new[] { Ranking("atp", 1), Ranking("wta", 1) },
                editions = new[] { Edition("first", "atp", -1, 1) },
                matches = new[] { Match(1, live: true) }
            });
            var vm = LoadAndWait();
            Assert.True(AppCacheService.Instance.AtpWorldRanking.IsValidCache);
            Assert.True(AppCacheService.Instance.WtaWorldRanking.IsValidCache);
            Assert.Equal("first", Assert.Single(AppCacheService.Instance.Editions.CachedData).Edition);

            _fixture.Serve(new
            {
                rankings = new[] { Ranking("atp", 2), Ranking("wta", 2) },
                editions = new[] { Edition("second", "atp", -1, 1) },
                matches = new[] { Match(2, live: true) }
            });
            // After the feed changes, reset and reload still show atp1, wta1 and "first" from the
            // valid caches, but match 2 comes from the new feed.
            vm.Reset();
            LoadAndWait(vm);

            Assert.Equal("atp1", Assert.Single(vm.AtpSingleRanking).Person);
            Assert.Equal("wta1", Assert.Single(vm.WtaSingleRanking).Person);
            Assert.Equal("first", Assert.Single(vm.CurrentEditions).Edition);
            Assert.Equal(2u, Assert.Single(vm.LiveMatches).MatchNr);
        }

        [Fact]
        public void LoadOfflineMarksInitializedAndAlertsOnlyOnce()
        {
            Device.IsNetworkAvailable = false;
            var vm = new DashBoardViewModel();

            // Loading twice while offline still marks the view model initialised and not busy,
            // with a single alert in total.
            vm.Load();
            vm.Load();

            Assert.True(vm.IsInitialized);
            Assert.Equal(new[] { "No active network detected" }, Dialog.Alerts);
            Assert.False(vm.IsBusy);
        }

        [Fact]
        public void AFailingPartClearsItsBusyFlagsWithoutAlertWhileTheOthersLoad()
        {
            // Only editions are broken: both edition lists stay empty, the other parts fill, and
            // no alert is raised.
            _fixture.Serve(new
            {
                rankings = new[] { Ranking("atp", 1), Ranking("wta", 1) },
                editions = Broken,
                matches = new[] { Match(1, finished: true) }
            });

            var vm = LoadAndWait();

            Assert.Empty(vm.CurrentEditions);
            Assert.Empty(vm.UpcomingEditions);
            Assert.Single(vm.AtpSingleRanking);
            Assert.Single(vm.WtaSingleRanking);
            Assert.Single(vm.FinishedMatches);
            Assert.Empty(Dialog.Alerts);
        }

        /// <summary>
        /// Accepts an existing view model, so a reload after Reset can be awaited on it.
        /// </summary>
        private static DashBoardViewModel LoadAndWait(DashBoardViewModel vm = null)
        {
            vm = vm ?? new DashBoardViewModel();
            vm.Load();
            // Load raises every busy flag before it returns; each loader clears its own.
            WaitUntil(() => !vm.IsBusy && !vm.AtpSingleRankingIsBusy && !vm.WtaSingleRankingIsBusy
                && !vm.CurrentEditionsIsBusy && !vm.UpcomingEditionsIsBusy
                && !vm.LiveMatchesIsBusy && !vm.FinishedMatchesIsBusy && !vm.UpcomingMatchesIsBusy);
            return vm;
        }
    }
}
