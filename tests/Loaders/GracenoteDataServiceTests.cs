/*
 * Calls the static GracenoteDataService methods directly against the local server. Which optional
 * parameters were sent is inferred from which served records come back. Each test makes one call
 * with a filter missing or empty and others with it set, so a filter sent when it should not be,
 * or dropped when it should be sent, shows up as a different set of results.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TeltaTia.App.FenbeBex.Core.Services;
using Xunit;
using static FenbeBex.Tests.Loaders.GracenoteFixture;

namespace FenbeBex.Tests.Loaders
{
    /// <summary>
    /// The optional query parameters reach the stand-in only as the service builds them, seen
    /// through what the stand-in filters.
    /// </summary>
    [Collection(GracenoteCollection.Name)]
    public class GracenoteDataServiceTests
    {
        private readonly GracenoteFixture _fixture;

        public GracenoteDataServiceTests(GracenoteFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
        }

        [Fact]
        public async Task EditionListSendsTheEditionTypeOnlyForAKnownTypeInAnyCase()
        {
            _fixture.Serve(new { editions = new[] { Edition("atp", "atp", 0, 1), Edition("wta", "wta", 0, 1), Edition("gs", "gs", 0, 1) } });
            // Edition() stamps every record with the current year as n_Season, so the season
            // passed must be this year's.
            var season = DateTime.Now.Year.ToString();

            // "ATP" in upper case still narrows the list to the atp edition, while the unknown
            // type "challenger" sends no type and gets all three.
            Assert.Equal(new[] { "atp" }, (await GracenoteDataService.GetEditionList(season, "2", "ATP")).Select(e => e.Edition));
            Assert.Equal(new[] { "atp", "wta", "gs" }, (await GracenoteDataService.GetEditionList(season, "2", "challenger")).Select(e => e.Edition));
        }

        [Fact]
        public async Task LiveMatchListAsksForTodayWithEachFilterOnlyWhenGiven()
        {
            // Match 4 is dated yesterday (day -1), so it should never come back, even with no
            // filters.
            _fixture.Serve(new
            {
                matches = new[]
                {
                    Match(1, eventPhaseId: 5, editionId: 50), Match(2, eventPhaseId: 6, editionId: 50),
                    Match(3, eventPhaseId: 7, editionId: 70), Match(4, eventPhaseId: 5, editionId: 50, day: -1)
                }
            });

            // An empty event phase and a null edition both count as not given, so all three of
            // today's matches return.
            Assert.Equal(new uint[] { 1, 2, 3 }, (await GracenoteDataService.GetLiveMatchList("2", "", null)).Select(m => m.MatchNr));
            Assert.Equal(new uint[] { 1 }, (await GracenoteDataService.GetLiveMatchList("2", "5")).Select(m => m.MatchNr));
            Assert.Equal(new uint[] { 1, 2 }, (await GracenoteDataService.GetLiveMatchList("2", null, "50")).Select(m => m.MatchNr));
            // With both filters sent, only match 2 (phase 6, edition 50) passes.
            Assert.Equal(new uint[] { 2 }, (await GracenoteDataService.GetLiveMatchList("2", "6", "50")).Select(m => m.MatchNr));
        }

        [Fact]
        public async Task WorldRankingSendsTheSeasonOnlyWhenGiven()
        {
            // atp1 and atp2 differ only in season, while wta3 is excluded by the ranking type.
            _fixture.Serve(new { rankings = new[] { Ranking("atp", 1, 2023), Ranking("atp", 2, 2024), Ranking("wta", 3, 2024) } });

            Assert.Equal(new[] { "atp1", "atp2" }, (await GracenoteDataService.GetWorldRankingAsync("atp")).Select(r => r.Person));
            // An empty season is treated like no season, so both atp seasons return.
            Assert.Equal(new[] { "atp1", "atp2" }, (await GracenoteDataService.GetWorldRankingAsync("atp", "2", "")).Select(r => r.Person));
            Assert.Equal(new[] { "atp1" }, (await GracenoteDataService.GetWorldRankingAsync("atp", "2", "2023")).Select(r => r.Person));
        }
    }
}
