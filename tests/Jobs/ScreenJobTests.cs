using System.Linq;
using Xunit;
using static FenbeBex.Tests.Jobs.Feed;

namespace FenbeBex.Tests.Jobs
{
    /// <summary>
    /// The jobs of the app's screens, each from the app's start on the stand-in device.
    /// </summary>
    public class ScreenJobTests
    {
        /// <summary>
        /// Every dashboard list gets more than it shows: 11 players per tour against a top ten,
        /// four matches of each kind against three, and four current and four upcoming editions.
        /// The prefixes let a second feed be told apart from the first.
        /// </summary>
        private static object Dashboard(string rankingPrefix = "A", string livePrefix = "L")
        {
            var hours = new[] { 15, 9, 11, 10 };
            return Data(
                rankings: Enumerable.Range(1, 11).Reverse().Select(r => Player("atp", (uint)r, rankingPrefix + r.ToString("00")))
                    .Concat(Enumerable.Range(1, 11).Select(r => Player("wta", (uint)r, "W" + r.ToString("00")))).ToArray(),
                editions: new[]
                {
                    Edition("Old", -9, -1), Edition("Cur1", -2, 2), Edition("Cur2", -1, 1), Edition("Cur3", 0, 3), Edition("Cur4", -5, 0),
                    Edition("Up1", 1, 4), Edition("Up2", 3, 6), Edition("Up3", 2, 6), Edition("Up4", 5, 9)
                },
                matches: hours.Select(h => Match(1, livePrefix + h, "x", live: true, hour: h))
                    .Concat(hours.Select(h => Match(2, "F" + h, "x", finished: true, hour: h)))
                    .Concat(hours.Select(h => Match(3, "U" + h, "x", hour: h))).ToArray());
        }

        /// <summary>
        /// Keeps a row's text before its first space or [, so "L9" followed by Dim gives L9 and
        /// "Cur4 | Cur4 City" gives Cur4.
        /// </summary>
        private static string[] First(string screen, string list)
        {
            return Rows(screen, list).Select(r => r.Split('[', ' ')[0]).ToArray();
        }

        [Fact]
        public void LaunchOpensTheBoundDashboardAndTheSplashIsGone()
        {
            using (var phone = new PhoneProcess(Data(matches: new object[] { Match(1, "Ann", "Bea", live: true, sets: "6-4") })))
            {
                Assert.StartsWith("== Dashboard ==\nmenu: action_reset", phone.Screen);
                Assert.Contains("Ann" + Dim + " | *6*" + Bright, phone.Screen);
                Assert.DoesNotContain("(busy)", phone.Screen);
                phone.Do("back");
                Assert.Equal("== (home screen) ==", phone.Do("back"));
            }
        }

        [Fact]
        public void DashboardShowsTodayInThreesAndTheTopTenAndReloadsOnlyOnReset()
        {
            var folder = PhoneProcess.NewFolder();
            using (var phone = new PhoneProcess(Dashboard(), folder))
            {
                var screen = phone.Screen;
                // Matches are taken by start time, so hours 9, 10 and 11 come first and the match
                // at 15 is left out, for each of the three kinds.
                Assert.Equal(new[] { "L9", "L10", "L11" }, First(screen, "livematches"));
                Assert.Equal(new[] { "F9", "F10", "F11" }, First(screen, "finishedmatches"));
                Assert.Equal(new[] { "U9", "U10", "U11" }, First(screen, "upcomingmatches"));
                // Current editions are ordered by start: Cur4 (-5), Cur1 (-2), Cur2 (-1). Cur3,
                // starting today, would be fourth, and Old ended yesterday.
                Assert.Equal(new[] { "Cur4", "Cur1", "Cur2" }, First(screen, "currenteditions"));
                // Upcoming editions are ordered by start: Up1 (1), Up3 (2), Up2 (3); Up4 (5) would
                // be fourth.
                Assert.Equal(new[] { "Up1", "Up3", "Up2" }, First(screen, "upcomingeditions"));
                Assert.Equal(Enumerable.Range(1, 10).Select(r => r + " | A" + r.ToString("00") + " | NED | " + (5000 - r)), Rows(screen, "atpsingleranking"));
                Assert.Equal(10, Rows(screen, "wtasingleranking").Length);
                // The drawer is open because this is the first launch in a fresh folder.
                Assert.Contains("drawer:", screen);

                // Coming back from Live scores does not pick up the new feed; only the reset does.
                // The reset then shows N matches but keeps A01, so the rankings were not fetched
                // again.
                phone.Serve(Dashboard("B", "N"));
                phone.Do("tap DashboardButtonLiveScore");
                Assert.Equal(new[] { "L9", "L10", "L11" }, First(phone.Do("back"), "livematches"));
                var reset = phone.Do("menu action_reset");
                Assert.Equal(new[] { "N9", "N10", "N11" }, First(reset, "livematches"));
                Assert.Equal("1", First(reset, "atpsingleranking")[0]);
                Assert.Contains("1 | A01 |", reset);
            }
            // Same data folder as before, so this is no longer a first launch and the drawer stays
            // closed.
            using (var again = new PhoneProcess(Dashboard(), folder))
                Assert.DoesNotContain("drawer:", again.Screen);
        }

        [Fact]
        public void DashboardButtonsOpenTheirScreensAndTheRankingTab()
        {
            using (var phone = new PhoneProcess(Data()))
            {
                // Closes the drawer shown on first launch.
                phone.Do("back");
                Assert.StartsWith("== Live scores ==", phone.Do("tap DashboardButtonLiveScore"));
                phone.Do("back");
                Assert.StartsWith("== Today's results ==", phone.Do("tap DashboardButtonResults"));
                phone.Do("back");
                Assert.StartsWith("== Today's schedule ==", phone.Do("tap DashboardButtonSchedule"));
                phone.Do("back");
                // The two ranking buttons open the same screen, on its ATP tab and its WTA tab
                // respectively.
                Assert.Contains("== World ranking ==\nmenu: action_reset\ntabs: [ATP] | WTA", phone.Do("tap DashboardButtonRankingAtpWta"));
                phone.Do("back");
                Assert.Contains("tabs: ATP | [WTA]", phone.Do("tap DashboardButtonRankingWta"));
            }
        }

        [Fact]
        public void EditionInfoShowsTheEditionsSurfaceAndOpensItsEventPhase()
        {
            // Surface 1 is shown as Clay with its image, and event phase 7 is what the singles-men
            // button opens.
            var data = Data(editions: new[] { Edition("Cur", -1, 1, surface: 1, eventPhaseId: 7) },
                phases: new[] { Phase(7, 71, "Qualifying") });
            using (var phone = new PhoneProcess(data))
            {
                var info = phone.Do("row currenteditions 0");
                Assert.StartsWith("== Cur ==\nCur " + System.DateTime.Now.Year + "\nCur City\n", info);
                Assert.Contains("\nClay | (image court_type_clay_overview)\n[button_singlesmen]\n[button_singleswomen]\n[button_doublesmen]\n[button_doubleswomen]\n[button_doublesmixed]\n", info);
                Assert.Contains("tabs: [Qualifying]", phone.Do("tap button_singlesmen"));
            }
        }

        [Fact]
        public void EditionOverviewFilesTheEventsMatchesPerPhaseJumpsToTheCurrentOneAndRefreshes()
        {
            // Q1 and Q2 end up in phase 72 and Q3 in 71, while Other belongs to event phase 8 and
            // appears in no tab.
            var phases = new[] { Phase(7, 71, "Qualifying"), Phase(7, 72, "Quarterfinals", current: true), Phase(7, 73, "Final") };
            var matches = new[] { Match(2, "Q2", "x", eventPhaseId: 7), Match(3, "Q3", "x", eventPhaseId: 7), Match(1, "Q1", "x", eventPhaseId: 7), Match(4, "Other", "x", eventPhaseId: 8) };
            matches[0]["n_PhaseID"] = matches[2]["n_PhaseID"] = 72u;
            matches[1]["n_PhaseID"] = 71u;
            using (var phone = new PhoneProcess(Data(editions: new[] { Edition("Cur", -1, 1, eventPhaseId: 7) }, phases: phases, matches: matches)))
            {
                phone.Do("row currenteditions 0");
                var overview = phone.Do("tap button_singlesmen");
                // The overview opens on the phase marked current rather than the first one, with
                // rows in match-number order.
                Assert.Contains("menu: menu_refresh\ntabs: Qualifying | [Quarterfinals] | Final", overview);
                Assert.Equal(new[] { "Q1", "Q2" }, First(overview, "MatchList"));
                Assert.Equal(new[] { "Q3" }, First(phone.Do("tab 0"), "MatchList"));

                // Q3 moves into phase 72 and the feed is served without editions. The refresh,
                // made from tab 0, lands on Quarterfinals again, now with all three matches.
                matches[1]["n_PhaseID"] = 72u;
                phone.Serve(Data(phases: phases, matches: matches));
                var refreshed = phone.Do("menu menu_refresh");
                Assert.Contains("tabs: Qualifying | [Quarterfinals] | Final", refreshed);
                Assert.Equal(new[] { "Q1", "Q2", "Q3" }, First(refreshed, "MatchList"));
            }
        }

        [Fact]
        public void AboutShowsTheVersionDescriptionAndContactItems()
        {
            using (var phone = new PhoneProcess(Data()))
            {
                // The about page is reached through its drawer item.
                var about = phone.Do("nav navigation_about");
                Assert.StartsWith("== About ==\n(image icon_128)\nFenbeBex brings you", about);
                Assert.Contains("\nVersion 1.0\nContact us: support@company.example\nVisit our website: http://www.company.example\n", about);
            }
        }

        [Fact]
        public void DrawerOpensEachScreenOnceAndBackClosesItThenStepsThePagerThenLeaves()
        {
            using (var phone = new PhoneProcess(Data()))
            {
                // Choosing Dashboard while already on it keeps the drawer open with that item
                // checked, and back closes the drawer first.
                Assert.Contains("drawer:\n  [x] Dashboard (navigation_dashboard)", phone.Do("nav navigation_dashboard"));
                Assert.DoesNotContain("drawer:", phone.Do("back"));
                phone.Do("drawer");
                phone.Do("nav navigation_world_ranking");
                Assert.Contains("  [x] World ranking (navigation_world_ranking)", phone.Do("drawer"));
                phone.Do("drawer");
                // Back first steps the pager from WTA back to ATP; only the next back leaves the
                // ranking screen for the dashboard.
                phone.Do("tab 1");
                Assert.Contains("== World ranking ==\nmenu: action_reset\ntabs: [ATP] | WTA", phone.Do("back"));
                Assert.StartsWith("== Dashboard ==", phone.Do("back"));

                foreach (var (item, title) in new[] { ("livescoresoverview", "Live scores"), ("todaysresultsoverview", "Today's results"), ("todaysscheduleoverview", "Today's schedule") })
                {
                    phone.Do("drawer");
                    Assert.StartsWith("== " + title + " ==", phone.Do("nav navigation_" + item));
                }
                phone.Do("drawer");
                Assert.StartsWith("== Dashboard ==", phone.Do("nav navigation_dashboard"));
                // Four screens were opened from the drawer, yet one back from the dashboard leaves
                // the app, so none of them stayed behind it.
                Assert.Equal("== (home screen) ==", phone.Do("back"));
            }
        }
    }
}
