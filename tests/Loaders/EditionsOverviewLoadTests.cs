/*
 * Checks the three BaseEditionsOverviewViewModel subclasses against one served match list. Each
 * one keeps its own subset (live, finished, or neither), groups it into Editions per competition
 * and lists each competition's phases with their matches. LoadAndShow and LoadAndAlert start Load,
 * poll until the model has settled, and then render the editions or return the single alert title.
 * A last test uses the queueing dispatcher to check that a repeated Load does not add competitions
 * twice.
 */
using System.Linq;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using Xunit;
using static FenbeBex.Tests.Loaders.GracenoteFixture;

namespace FenbeBex.Tests.Loaders
{
    /// <summary>
    /// Live scores, today's results and today's schedule: one shape, three filters.
    /// </summary>
    [Collection(GracenoteCollection.Name)]
    public class EditionsOverviewLoadTests
    {
        private readonly GracenoteFixture _fixture;

        public EditionsOverviewLoadTests(GracenoteFixture fixture)
        {
            _fixture = fixture;
            // The fixture is shared, so alerts and caches left by an earlier test are cleared
            // here.
            _fixture.Reset();
        }

        [Fact]
        public void LoadGroupsItsMatchesPerCompetitionThenPerPhaseByDescendingPhaseNrInMatchNrOrder()
        {
            _fixture.Serve(new
            {
                matches = new[]
                {
                    Match(9, live: true, competition: 1, phaseNr: 3), Match(7, live: true, competition: 1, phaseNr: 1),
                    Match(8, live: true, competition: 2, phaseNr: 1), Match(3, live: true, competition: 1, phaseNr: 3),
                    Match(5, live: true, competition: 2, phaseNr: 2),
                    Match(10, finished: true, competition: 1, phaseNr: 2), Match(4, finished: true, competition: 1, phaseNr: 1),
                    Match(6, finished: true, competition: 1, phaseNr: 2), Match(1, finished: true, competition: 2, phaseNr: 1),
                    Match(12, competition: 2, phaseNr: 2), Match(11, competition: 1, phaseNr: 3), Match(2, competition: 2, phaseNr: 2)
                }
            });

            // The live matches are 9, 3 (C1 P3), 7 (C1 P1), 8 (C2 P1) and 5 (C2 P2). P3 comes
            // before P1 because phases run by descending phase nr, and [3,9] shows matches in
            // MatchNr order. In each expected string, the competition holding the lowest MatchNr
            // comes first.
            Assert.Equal("C1: P3[3,9] P1[7] | C2: P2[5] P1[8]", LoadAndShow(new LiveScoresOverviewViewModel(), 2));
            // Only the finished matches are kept: C2 holds match 1, and C1 holds 4 in P1 plus 6
            // and 10 in P2.
            Assert.Equal("C2: P1[1] | C1: P2[6,10] P1[4]", LoadAndShow(new TodaysResultsOverviewViewModel(), 2));
            // The schedule keeps the matches that are neither live nor finished: 2 and 12 in C2
            // P2, and 11 in C1 P3.
            Assert.Equal("C2: P2[2,12] | C1: P3[11]", LoadAndShow(new TodaysScheduleOverviewViewModel(), 2));
        }

        [Fact]
        public void LoadFailureClearsBusyAndShowsTheOverviewsAlert()
        {
            // With a broken matches array each model shows its own failure title and ends with no
            // editions.
            _fixture.Serve(new { matches = Broken });

            Assert.Equal("Live scores failure", LoadAndAlert(new LiveScoresOverviewViewModel()));
            Assert.Equal("Today's results failure", LoadAndAlert(new TodaysResultsOverviewViewModel()));
            Assert.Equal("Today's schedule failure", LoadAndAlert(new TodaysScheduleOverviewViewModel()));
        }

        [Fact]
        public void ASecondLiveScoresLoadBeforeTheMainThreadRunsTheFirstLoadsNothingMore()
        {
            // The two live matches sit in different competitions, so one load makes exactly two
            // editions.
            _fixture.Serve(new { matches = new[] { Match(1, live: true), Match(2, live: true, competition: 2) } });
            WithQueueingMainThread(mainThread =>
            {
                var vm = new LiveScoresOverviewViewModel();

                vm.Load();
                vm.Load();
                Assert.True(mainThread.RunUntil(() => vm.Editions.Count == 2 && !vm.IsBusy));
                // Draining for one more second must not grow Editions beyond two.
                Assert.False(mainThread.RunUntil(() => vm.Editions.Count > 2, 1));

                Assert.Equal(new[] { "C1", "C2" }, vm.Editions.Select(e => e.Title));
            });
        }

        /// <summary>
        /// competitions is the edition count to wait for, which is how the helper knows the load
        /// has finished filling Editions.
        /// </summary>
        private static string LoadAndShow(BaseEditionsOverviewViewModel vm, int competitions)
        {
            vm.Load();
            // The loader raises IsBusy before it adds the competitions and clears it after.
            WaitUntil(() => vm.Editions.Count == competitions && !vm.IsBusy);
            return string.Join(" | ", vm.Editions.Select(e => e.Title + ": "
                + string.Join(" ", e.Items.Select(p => p.Phase + "[" + string.Join(",", p.Select(m => m.MatchNr)) + "]"))));
        }

        private static string LoadAndAlert(BaseEditionsOverviewViewModel vm)
        {
            // The same test calls this three times in a row, so earlier alerts must go or the
            // count would already exceed one.
            Dialog.Alerts.Clear();
            vm.Load();
            WaitUntil(() => Dialog.Alerts.Count == 1 && !vm.IsBusy);
            Assert.Empty(vm.Editions);
            return Dialog.Alerts.Single();
        }
    }
}
