/*
 * Checks that EditionOverviewModel, given an event phase id, loads the phases and matches served
 * by the local Gracenote server and files each match under its phase. Each test writes the data,
 * starts Load (which finishes on another thread) and then either waits for PhasesLoaded or drains
 * a queueing main-thread dispatcher by hand. Show flattens the result to a string such as "P1[1,2]
 * P2[3] P3[]" so that one assertion covers phase order, match order and empty phases.
 */
using System;
using System.Linq;
using System.Threading;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using Xunit;
using static FenbeBex.Tests.Loaders.GracenoteFixture;

namespace FenbeBex.Tests.Loaders
{
    [Collection(GracenoteCollection.Name)]
    public class EditionOverviewLoadTests
    {
        private readonly GracenoteFixture _fixture;

        public EditionOverviewLoadTests(GracenoteFixture fixture)
        {
            _fixture = fixture;
            // xUnit builds a new instance for every test but shares the fixture, so the network
            // flag, alerts and caches are put back here each time.
            _fixture.Reset();
        }

        [Fact]
        public void LoadFilesEachMatchUnderThePhaseWithItsPhaseIdAndThenRaisesPhasesLoaded()
        {
            ServeEvent();
            var vm = Edition();
            var loaded = 0;
            // Interlocked is used because the handler may run on a loader thread while the test
            // thread polls the counter.
            vm.PhasesLoaded += (s, e) => Interlocked.Increment(ref loaded);

            vm.Load();
            // Waiting for exactly one event also shows that a single Load raises PhasesLoaded only
            // once.
            WaitUntil(() => loaded == 1);

            Assert.Equal("P1[1,2] P2[3] P3[]", Show(vm));
            Assert.False(vm.IsBusy);
            Assert.Empty(Dialog.Alerts);
        }

        [Fact]
        public void LoadFailureAlertsAndStillRaisesPhasesLoaded()
        {
            // Broken makes the phases entry a string rather than an array, so the phases request
            // fails and the model must alert "Event failure".
            _fixture.Serve(new { phases = Broken });
            var vm = Edition();
            var loaded = 0;
            vm.PhasesLoaded += (s, e) => Interlocked.Increment(ref loaded);

            vm.Load();
            WaitUntil(() => loaded == 1);

            Assert.Equal(new[] { "Event failure" }, Dialog.Alerts);
            Assert.Empty(vm.Phases);
            Assert.False(vm.IsBusy);
        }

        [Fact]
        public void MatchesAreFiledUnderTheirPhasesWhenTheMainThreadOnlyQueuesActions()
        {
            ServeEvent();
            WithQueueingMainThread(mainThread =>
            {
                var vm = Edition();
                var loaded = false;
                vm.PhasesLoaded += (s, e) => loaded = true;

                vm.Load();
                // The main thread is busy until the loader has queued more than the clearing and
                // the three phases, i.e. it has gone on to the matches; then the test thread runs
                // the queue as the main thread would, until the load ends.
                WaitUntil(() => mainThread.Queue.Count > 4);
                // RunUntil drains the queued actions on the test thread and fails the test if
                // PhasesLoaded has not fired within 10 s.
                Assert.True(mainThread.RunUntil(() => loaded));

                Assert.Equal("P1[1,2] P2[3] P3[]", Show(vm));
            });
        }

        [Fact]
        public void ASecondLoadBeforeTheMainThreadRunsTheFirstLoadsNothingMore()
        {
            ServeEvent();
            WithQueueingMainThread(mainThread =>
            {
                var vm = Edition();
                var loaded = 0;
                vm.PhasesLoaded += (s, e) => loaded++;

                vm.Load();
                // The second Load starts while the first one's actions are still queued and unrun.
                vm.Load();
                Assert.True(mainThread.RunUntil(() => loaded == 1));
                // Over one more second of draining, no second PhasesLoaded may arrive, so RunUntil
                // must return false.
                Assert.False(mainThread.RunUntil(() => loaded > 1, 1));

                // The phases are not doubled, so the second Load added nothing.
                Assert.Equal("P1[1,2] P2[3] P3[]", Show(vm));
            });
        }

        private void ServeEvent()
        {
            // Only the phases and matches with event phase 5 count. Matches 1 and 2 have phase nr
            // 1, so PhaseID 11, and go under P1 (sorted 1,2 although served 2,1). Match 3 gets
            // PhaseID 12, under P2. Match 4 gets PhaseID 14, which no phase has, so it appears
            // nowhere. P3 stays listed with no matches.
            _fixture.Serve(new
            {
                phases = new[] { Phase(5, 11, "P1"), Phase(6, 21, "other event"), Phase(5, 12, "P2"), Phase(5, 13, "P3") },
                matches = new[]
                {
                    Match(3, phaseNr: 2, eventPhaseId: 5), Match(2, phaseNr: 1, eventPhaseId: 5),
                    Match(4, phaseNr: 4, eventPhaseId: 5), Match(1, phaseNr: 1, eventPhaseId: 5),
                    Match(5, competition: 2, eventPhaseId: 6)
                }
            });
        }

        private static EditionOverviewModel Edition()
        {
            // EventPhaseId is a string, and "5" picks out the served records whose eventPhaseId is
            // 5.
            return new EditionOverviewModel { EventPhaseId = "5" };
        }

        private static string Show(EditionOverviewModel vm)
        {
            return string.Join(" ", vm.Phases.Select(p => p.Phase.Phase + "[" + string.Join(",", p.Matches.Select(m => m.MatchNr)) + "]"));
        }
    }
}
