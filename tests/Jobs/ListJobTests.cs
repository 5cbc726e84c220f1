using System.Linq;
using Xunit;
using static FenbeBex.Tests.Jobs.Feed;

namespace FenbeBex.Tests.Jobs
{
    /// <summary>
    /// The jobs of the lists, the offline and failure alerts and the highlighting, each from the app's
    /// start on the stand-in device.
    /// </summary>
    public class ListJobTests
    {
        /// <summary>
        /// Competition 1 (C1) has live matches in two phases, C2 has a live and an upcoming match,
        /// and C3 has only a finished one, so each of the three dashboard buttons gets a different
        /// share of the same day.
        /// </summary>
        private static readonly object[] Today =
        {
            Match(3, "M3", "x", live: true, phaseNr: 1), Match(2, "M2", "x", live: true, phaseNr: 2), Match(1, "M1", "x", live: true, phaseNr: 2),
            Match(4, "M4", "x", live: true, competition: 2),
            Match(5, "M5", "x", finished: true, phaseNr: 2), Match(6, "M6", "x", finished: true, competition: 3),
            Match(7, "M7", "x", hour: 18, competition: 2)
        };

        [Fact]
        public void LiveScoresShowATabPerCompetitionWithPhasesByDescendingNumberAndReload()
        {
            using (var phone = new PhoneProcess(Data(matches: Today)))
            {
                var live = phone.Do("tap DashboardButtonLiveScore");
                // Only C1 and C2 have live matches, and the first tab, C1, starts selected.
                Assert.Contains("tabs: [C1] | C2\nlist MatchList:", live);
                // Round 2 comes before Round 1. Inside it, M1 precedes M2 although M2 is served
                // first and both are at the same hour; a phase header row is followed by its
                // matches.
                Assert.Equal(new[] { "Round 2 | Men | Singles", "M1" + Dim, "M2" + Dim, "Round 1 | Men | Singles", "M3" + Dim }, Rows(live, "MatchList"));
                Assert.Equal(new[] { "Round 1 | Men | Singles", "M4" + Dim }, Rows(phone.Do("tab 1"), "MatchList"));

                // Serve only rewrites the feed. The reset action fetches it, after which the old
                // tabs are gone and C4 is the only one.
                phone.Serve(Data(matches: new object[] { Match(8, "M8", "x", live: true, competition: 4) }));
                var reloaded = phone.Do("menu action_reset");
                Assert.Contains("tabs: [C4]\n", reloaded);
                Assert.Equal(new[] { "Round 1 | Men | Singles", "M8" + Dim }, Rows(reloaded, "MatchList"));
            }
        }

        [Fact]
        public void TodaysResultsShowTheFinishedMatchesPerCompetition()
        {
            using (var phone = new PhoneProcess(Data(matches: Today)))
            {
                var results = phone.Do("tap DashboardButtonResults");
                // Only finished matches count here, so the tabs are the competitions of M5 and M6.
                Assert.Contains("tabs: [C1] | C3\n", results);
                Assert.Equal(new[] { "Round 2 | Men | Singles", "M5" + Dim }, Rows(results, "MatchList"));
            }
        }

        [Fact]
        public void TodaysScheduleShowsTheOtherMatchesAsPlainRows()
        {
            using (var phone = new PhoneProcess(Data(matches: Today)))
            {
                var schedule = phone.Do("tap DashboardButtonSchedule");
                Assert.Contains("tabs: [C2]\n", schedule);
                // M7 is neither live nor finished, so it is the schedule's only match; its row has
                // no Dim marker and ends with its start time at hour 18 today.
                Assert.Equal(new[] { "Round 1 | Men | Singles", "M7 | x | " + System.DateTime.Today.AddHours(18).ToLocalTime() }, Rows(schedule, "MatchList"));
            }
        }

        [Fact]
        public void WorldRankingShowsEachWholeRankingFromTheCacheAndATabsResetReloadsIt()
        {
            // Twelve ATP players are served out of order, so the test proves both the sorting by
            // rank and that all twelve are listed rather than a top ten.
            var ranking = Data(rankings: new[] { 12, 3, 1, 7, 2, 11, 4, 9, 5, 10, 6, 8 }.Select(r => Player("atp", (uint)r, "A" + r))
                .Concat(new[] { Player("wta", 2, "W2"), Player("wta", 1, "W1") }).ToArray());
            using (var phone = new PhoneProcess(ranking))
            {
                var atp = phone.Do("tap DashboardButtonRankingAtpWta");
                Assert.Equal(Enumerable.Range(1, 12).Select(r => r + " | A" + r + " | NED | " + (5000 - r)), Rows(atp, "MatchList"));
                Assert.Contains("(banner ", atp);
                Assert.Equal(new[] { "1 | W1 | NED | 4999", "2 | W2 | NED | 4998" }, Rows(phone.Do("tab 1"), "MatchList"));

                // With the WTA tab selected, the reset reloads only that tab: WTA shows Y1 from
                // the new feed, while the ATP tab still has its twelve players and no X1.
                phone.Serve(Data(rankings: new[] { Player("atp", 1, "X1"), Player("wta", 1, "Y1") }));
                Assert.Equal(new[] { "1 | Y1 | NED | 4999" }, Rows(phone.Do("menu action_reset"), "MatchList"));
                Assert.Equal(12, Rows(phone.Do("tab 0"), "MatchList").Length);
            }
        }

        [Fact]
        public void OfflineEachLoaderAlertsAndLoadsNothing()
        {
            const string Alert = "alert: No active network detected | FenbeBex ";
            using (var phone = new PhoneProcess(Data(editions: new[] { Edition("Cur", -1, 1, eventPhaseId: 7) }, matches: Today, phases: new[] { Phase(7, 71, "Final") })))
            {
                // A fresh launch shows the drawer open, so this back closes it before the network
                // is cut.
                phone.Do("back");
                phone.Do("offline");
                // Resetting the dashboard offline raises the general no-network alert, and back
                // dismisses it.
                Assert.Contains(Alert + "will not work efficiently without network connection. | [OK]", phone.Do("menu action_reset"));
                Assert.DoesNotContain("alert:", phone.Do("back"));
                // Each list screen alerts with its own wording and shows no rows; ok dismisses the
                // alert and back returns to the dashboard for the next button.
                foreach (var (button, what) in new[] { ("LiveScore", "live scores"), ("Results", "today's results"), ("Schedule", "today's schedule"), ("RankingAtpWta", "the world rankings") })
                {
                    var screen = phone.Do("tap DashboardButton" + button);
                    Assert.Contains(Alert + "can't retrieve " + what + " without active network connection.", screen);
                    Assert.Empty(Rows(screen, "MatchList"));
                    phone.Do("ok");
                    phone.Do("back");
                }
                // The edition row was loaded while still online at launch, so its info screen
                // opens; only the event behind the button needs the network.
                phone.Do("row currenteditions 0");
                Assert.Contains(Alert + "can't retrieve the event information without active network connection.", phone.Do("tap button_singlesmen"));
                phone.Do("ok");

                // Once the network is back, the event's refresh loads it.
                phone.Do("online");
                Assert.Contains("tabs: [Final]", phone.Do("menu menu_refresh"));
            }
        }

        [Fact]
        public void FailedLoadsAlertWhileTheDashboardFailsQuietly()
        {
            // Strings where arrays are expected make those loads fail, while the editions stay
            // valid so the dashboard still has a row to open.
            const string Broken = "not an array";
            using (var phone = new PhoneProcess(new { rankings = Broken, matches = Broken, phases = Broken, editions = new[] { Edition("Cur", -1, 1, eventPhaseId: 7) } }))
            {
                // The dashboard's failed parts leave neither an alert nor a busy marker, and the
                // part that loaded is still listed.
                Assert.DoesNotContain("alert:", phone.Screen);
                Assert.DoesNotContain("(busy)", phone.Screen);
                Assert.Equal(new[] { "Cur | Cur City" }, Rows(phone.Screen, "currenteditions"));
                phone.Do("back");
                foreach (var (button, title) in new[] { ("LiveScore", "Live scores failure"), ("Results", "Today's results failure"), ("Schedule", "Today's schedule failure") })
                {
                    Assert.Contains("alert: " + title + " | ", phone.Do("tap DashboardButton" + button));
                    phone.Do("ok");
                    phone.Do("back");
                }
                var ranking = phone.Do("tap DashboardButtonRankingAtpWta");
                // The ranking screen shows its failure alert twice, so two oks are needed before
                // back.
                Assert.Equal(2, ranking.Split('\n').Count(l => l.StartsWith("alert: World ranking failure | Loading the world rankings has failed.")));
                phone.Do("ok");
                phone.Do("ok");
                phone.Do("back");
                phone.Do("row currenteditions 0");
                Assert.Contains("alert: Event failure | Loading the event has failed. Please try again. | [OK]", phone.Do("tap button_singlesmen"));
            }
        }

        [Fact]
        public void ResultRowsHighlightEachSetsWinnerAndTheMatchWinner()
        {
            // Ann takes the first set 6-4 and Bea the next two, 6-3 and 6-4; winner 2 makes Bea
            // the match winner.
            using (var phone = new PhoneProcess(Data(matches: new object[] { Match(1, "Ann", "Bea", live: true, sets: "6-4 3-6 4-6", winner: 2) })))
            {
                var live = phone.Do("tap DashboardButtonLiveScore");
                // Ann lost, so her name is Dim; only her 6 of the first set is starred and Bright,
                // and her 3 and 4 are Dim.
                Assert.Contains("  1) Ann" + Dim + " | *6*" + Bright + " | 3" + Dim + " | 4" + Dim + "\n", live);
                // This second line starts with five spaces, which Rows skips. Bea is starred and
                // Bright as the winner, her 4 of the lost first set is Dim, and both of her 6s are
                // Bright.
                Assert.Contains("     *Bea*" + Bright + " | 4" + Dim + " | *6*" + Bright + " | *6*" + Bright + "\n", live);
            }
        }
    }
}
