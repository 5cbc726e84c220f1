using TeltaTia.App.FenbeBex.Core.ViewModels;
using PortableRest;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace TeltaTia.App.FenbeBex.Core.Services
{
    /// <summary>
    /// Gracenote helper class to retrieve tennis data over an azure api.
    /// </summary>
    public static class GracenoteDataService
    {
        /// <summary>
        /// Lower-case edition and ranking type codes; GetEditionList compares a lower-cased
        /// argument against these values.
        /// </summary>
        public const string Atp = "atp";
        public const string Wta = "wta";
        public const string GrandSlam = "gs";
        /// <summary>
        /// Language codes sent as languageCode; the request methods default to English when no
        /// language is passed.
        /// </summary>
        public const string Dutch = "1";
        public const string English = "2";


        /// <summary>
        /// Gets the rest client to communicate.
        /// </summary>
        /// <returns></returns>
        public static RestClient GetRestClient()
        {
            // A new client with the subscription headers is built for every request, so nothing is
            // shared or held between calls.
            var restClient = new RestClient
            {
                BaseUrl = "https://sports-api.example/gracenote_tennis_data"
            };

            restClient.AddHeader("Ocp-Apim-Trace", "true");
            // The key parts are passed in pieces together with an order array;
            // CryptoService.SecureString assembles the header value from both, so both arrays must
            // change together.
            restClient.AddHeader("Ocp-Apim-Subscription-Key", CryptoService.SecureString(
                new string[] {
                          "<subscription-key-part-1>",
                          "<subscription-key-part-2>",
                          "<subscription-key-part-3>",
                          "<subscription-key-part-4>", },
                new int[] { 3, 0, 2, 1 }));
            return restClient;
        }

        /// <summary>
        /// Gets the world ranking asynchronous.
        /// </summary>
        /// <param name="type">The type. "atp"/"wta"</param>
        /// <param name="language">The language.</param>
        /// <param name="season">The season. Leave blank for current year.</param>
        /// <returns></returns>
        public static async Task<IList<RankingItemViewModel>> GetWorldRankingAsync(string type, string language = English, string season = null)
        {
            string url = "/GetRanking?rankingType={rankingType}&languageCode={languageCode}";
            // Only a non-empty season adds the parameter; null or "" lets the service pick the
            // season, so the placeholder and its segment stay in step.
            bool hasSeason = !string.IsNullOrEmpty(season);

            if (hasSeason)
                url += "&season={season}";

            var request = new RestRequest(url, HttpMethod.Get)
            {
                ContentType = ContentTypes.Json
            };

            request.AddUrlSegment("rankingType", type);
            request.AddUrlSegment("languageCode", language);

            // The segment is added only when the placeholder was appended above; both checks must
            // use the same condition.
            if (hasSeason)
                request.AddUrlSegment("season", season);

            // The result is the deserialized list returned as-is; nothing here handles an empty or
            // failed response.
            return await GetRestClient()
                .ExecuteAsync<IList<RankingItemViewModel>>(request);
        }

        /// <summary>
        /// Gets the editions asynchronous.
        /// </summary>
        /// <param name="season">The season. Leave blank for current year.</param>
        /// <param name="language">The language.</param>
        /// <param name="type">The type. "atp"/"wta"/"gs"</param>
        /// <returns></returns>
        public static async Task<IList<EditionItemViewModel>> GetEditionList(string season, string language = English, string type = null)
        {
            string url = "/GetEditionList?season={season}&languageCode={languageCode}";

            bool hasType = !string.IsNullOrEmpty(type);
            // The editionType placeholder is appended only for "atp", "wta" or "gs" in any case;
            // other non-empty values are not added to the URL.
            if (hasType && (type.ToLower().Equals(Atp) || type.ToLower().Equals(Wta) || type.ToLower().Equals(GrandSlam)))
                url += "&editionType={editionType}";

            var request = new RestRequest(url, HttpMethod.Get)
            {
                ContentType = ContentTypes.Json
            };

            request.AddUrlSegment("season", season);
            request.AddUrlSegment("languageCode", language);

            // This checks only non-empty, not the allowed codes above, so an unknown type still
            // gets a segment added even though no placeholder exists for it.
            if (hasType)
                request.AddUrlSegment("editionType", type);

            return await GetRestClient().ExecuteAsync<IList<EditionItemViewModel>>(request);
        }

        /// <summary>
        /// Gets the live matches asynchronous.
        /// </summary>
        /// <param name="language">The language.</param>
        /// <param name="eventPhaseId">The event phase identifier.</param>
        /// <param name="editionId">The edition identifier.</param>
        /// <returns></returns>
        public static async Task<IList<MatchItemViewModel>> GetLiveMatchList(string language = English, string eventPhaseId = null, string editionId = null)
        {
            string url = "/GetMatchLiveList_Date?date={date}&languageCode={languageCode}";
            // Each optional filter is appended and given a segment only when it is non-empty, so
            // null and "" behave the same.
            bool hasEventPhaseId = !string.IsNullOrEmpty(eventPhaseId);
            bool hasEditionId = !string.IsNullOrEmpty(editionId);

            if (hasEventPhaseId)
                url += "&eventPhaseId={eventPhaseId}";

            if (hasEditionId)
                url += "&editionId={editionId}";

            var request = new RestRequest(url, HttpMethod.Get)
            {
                ContentType = ContentTypes.Json
            };

            // The date is today on the device clock, formatted like 20240131, so the live list
            // follows the device's local date rather than the server's.
            request.AddUrlSegment("date", DateTime.Today.ToString("yyyyMMdd"));
            request.AddUrlSegment("languageCode", language);

            if (hasEventPhaseId)
                request.AddUrlSegment("eventPhaseId", eventPhaseId);

            if (hasEditionId)
                request.AddUrlSegment("editionId", editionId);

            return await GetRestClient().ExecuteAsync<IList<MatchItemViewModel>>(request);
        }

        /// <summary>
        /// Gets the matches by edition asynchronous.
        /// </summary>
        /// <param name="eventPhaseId">The event phase id.</param>
        /// <param name="language">The language.</param>
        /// <returns></returns>
        public static async Task<IList<MatchItemViewModel>> GetMatchesByEdition(string eventPhaseId, string language = English)
        {
            var request = new RestRequest("/GetMatchList_EventPhase?EventPhaseID={EventPhaseID}&languageCode={languageCode}", HttpMethod.Get)
            {
                ContentType = ContentTypes.Json
            };

            // The segment name must match the {EventPhaseID} placeholder exactly, including its
            // capitals.
            request.AddUrlSegment("EventPhaseID", eventPhaseId);
            request.AddUrlSegment("languageCode", language);

            return await GetRestClient().ExecuteAsync<IList<MatchItemViewModel>>(request);
        }

        /// <summary>
        /// Gets the phase list asynchronous.
        /// </summary>
        /// <param name="eventPhaseId">The event phase id.</param>
        /// <param name="language">The language.</param>
        /// <returns></returns>
        public static async Task<IList<PhaseItemViewModel>> GetPhaseList(string eventPhaseId, string language = English)
        {
            var request = new RestRequest("/GetPhaseList_EventPhase?EventPhaseID={EventPhaseID}&languageCode={languageCode}", HttpMethod.Get)
            {
                ContentType = ContentTypes.Json
            };

            // Same placeholder spelling as GetMatchesByEdition; a mismatch would leave the
            // placeholder in the URL.
            request.AddUrlSegment("EventPhaseID", eventPhaseId);
            request.AddUrlSegment("languageCode", language);

            return await GetRestClient().ExecuteAsync<IList<PhaseItemViewModel>>(request);
        }
    }
}
