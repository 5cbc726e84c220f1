// Stand-in for the Gracenote tennis data service, which can't be had here: a small HTTP server
// (System.Net.HttpListener) answering the GET calls GracenoteDataService makes under
// /gracenote_tennis_data, computed by filtering a JSON data file.
//
// Run:  dotnet run --project stubs/GracenoteService -- <data.json> <url>
//       e.g. dotnet run --project stubs/GracenoteService -- stubs/GracenoteService/sample-data.json http://127.0.0.1:5080/
//       and point the app at it with REST_BASE_URL=http://127.0.0.1:5080/gracenote_tennis_data
// In-process: using (GracenoteServer.Start(dataPath, url)) { ... }
//
// Data file: one JSON object with four arrays. Each record carries the feed fields, named as in the
// [JsonProperty] attributes of RankingItemViewModel, EditionItemViewModel, MatchItemViewModel and
// PhaseItemViewModel (n_ number, c_ text, b_ flag, d_ date such as "2025-06-05T00:00:00"), plus
// these server-only fields, which the server filters on and leaves out of its answers:
//   rankingType   (rankings) the tour: atp or wta
//   season        (rankings) the season, e.g. 2025
//   editionType   (editions) atp, wta or gs
//   eventPhaseId  (matches, phases) the event phase the record belongs to
//   editionId     (matches) the edition the match belongs to
//
//   {
//     "rankings": [ { "rankingType": "atp", "season": 2025, "n_RankSort": 1, "c_Person": "...", ... } ],
//     "editions": [ { "editionType": "gs", "n_Season": 2025, "n_EditionID": 7, "d_DateStart": "...", ... } ],
//     "matches":  [ { "eventPhaseId": 70, "editionId": 7, "d_Date": "...", "b_Live": true, ... } ],
//     "phases":   [ { "eventPhaseId": 70, "n_PhaseID": 701, "c_Phase": "Final", ... } ]
//   }
//
// Calls (query names as GracenoteDataService builds them; [..] only where given):
//   GetRanking?rankingType=&languageCode=[&season=]          rankings of that type [and season]
//   GetEditionList?season=&languageCode=[&editionType=]      editions whose n_Season is season [and of that type]
//   GetMatchLiveList_Date?date=yyyyMMdd&languageCode=[&eventPhaseId=][&editionId=]
//                                                            matches whose d_Date is on that date [and of them]
//   GetMatchList_EventPhase?EventPhaseID=&languageCode=      matches of that event phase
//   GetPhaseList_EventPhase?EventPhaseID=&languageCode=      phases of that event phase
// Values compare as text, ignoring case; languageCode is not used (the file holds one language).
// Answers are JSON arrays in the file's order. A request without a non-empty
// Ocp-Apim-Subscription-Key header gets 401, another path or method 404. The file is read on every
// request, so it may change while the server runs; a missing array counts as empty, and anything
// that cannot be read as described (not an array, a record that is not an object, a bad date)
// gets 500.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GracenoteService
{
    /// <summary>
    /// The stand-in server: answers the Gracenote calls from a data file until it is disposed.
    /// </summary>
    public sealed class GracenoteServer : IDisposable
    {
        private const string Root = "/gracenote_tennis_data/";
        private static readonly string[] ServerOnlyFields = { "rankingType", "season", "editionType", "eventPhaseId", "editionId" };

        private readonly string _dataPath;
        private readonly HttpListener _listener = new HttpListener();

        private GracenoteServer(string dataPath, string url)
        {
            _dataPath = dataPath;
            _listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
        }

        /// <summary>
        /// Starts serving the data file at the loopback URL, e.g. http://127.0.0.1:5080/.
        /// </summary>
        /// <param name="dataPath">The data file, read on every request.</param>
        /// <param name="url">The loopback root URL to listen on.</param>
        /// <returns>The running server; disposing it stops it.</returns>
        public static GracenoteServer Start(string dataPath, string url)
        {
            if (!new Uri(url).IsLoopback)
                throw new ArgumentException("The stand-in listens on loopback URLs only: " + url, nameof(url));

            var server = new GracenoteServer(dataPath, url);
            server._listener.Start();
            Task.Run(server.AcceptAsync);
            return server;
        }

        /// <summary>
        /// Stops the server.
        /// </summary>
        public void Dispose()
        {
            _listener.Close();
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            int status;
            string body;
            try
            {
                (status, body) = Handle(context.Request);
            }
            catch (Exception e)
            {
                (status, body) = (500, Error(e.Message));
            }

            try
            {
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The caller went away or the server was stopped.
            }
        }

        private (int Status, string Body) Handle(HttpListenerRequest request)
        {
            if (string.IsNullOrEmpty(request.Headers["Ocp-Apim-Subscription-Key"]))
                return (401, Error("Missing subscription key"));

            var path = request.Url.AbsolutePath;
            if (request.HttpMethod != "GET" || !path.StartsWith(Root, StringComparison.Ordinal))
                return (404, Error("Not found"));

            var query = request.QueryString;
            IEnumerable<JObject> records;
            switch (path.Substring(Root.Length))
            {
                case "GetRanking":
                    records = Records("rankings").Where(r =>
                        Equal(r, "rankingType", query["rankingType"]) && EqualIfGiven(r, "season", query["season"]));
                    break;
                case "GetEditionList":
                    records = Records("editions").Where(r =>
                        Equal(r, "n_Season", query["season"]) && EqualIfGiven(r, "editionType", query["editionType"]));
                    break;
                case "GetMatchLiveList_Date":
                    var date = DateTime.ParseExact(query["date"] ?? "", "yyyyMMdd", CultureInfo.InvariantCulture);
                    records = Records("matches").Where(r =>
                        DateTimeOffset.Parse((string)r["d_Date"], CultureInfo.InvariantCulture).Date == date
                        && EqualIfGiven(r, "eventPhaseId", query["eventPhaseId"])
                        && EqualIfGiven(r, "editionId", query["editionId"]));
                    break;
                case "GetMatchList_EventPhase":
                    records = Records("matches").Where(r => Equal(r, "eventPhaseId", query["EventPhaseID"]));
                    break;
                case "GetPhaseList_EventPhase":
                    records = Records("phases").Where(r => Equal(r, "eventPhaseId", query["EventPhaseID"]));
                    break;
                default:
                    return (404, Error("Not found"));
            }

            var answer = new JArray();
            foreach (var record in records)
            {
                foreach (var field in ServerOnlyFields)
                    record.Remove(field);
                answer.Add(record);
            }
            return (200, answer.ToString(Formatting.None));
        }

        private IEnumerable<JObject> Records(string name)
        {
            // Dates stay text as written, so answers carry them unchanged.
            using (var reader = new JsonTextReader(new StringReader(File.ReadAllText(_dataPath))) { DateParseHandling = DateParseHandling.None })
            {
                var array = (JArray)JObject.Load(reader)[name] ?? new JArray();
                return array.Cast<JObject>().ToList();
            }
        }

        private static bool Equal(JObject record, string field, string value)
        {
            return string.Equals((string)record[field], value, StringComparison.OrdinalIgnoreCase);
        }

        private static bool EqualIfGiven(JObject record, string field, string value)
        {
            return string.IsNullOrEmpty(value) || Equal(record, field, value);
        }

        private static string Error(string message)
        {
            return new JObject { ["error"] = message }.ToString(Formatting.None);
        }
    }

    /// <summary>
    /// Runs the stand-in from the command line until it is killed.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Starts the server with the data file and the URL given as arguments.
        /// </summary>
        /// <param name="args">The data file and the loopback URL.</param>
        /// <returns>2 when the arguments are wrong; otherwise it runs until killed.</returns>
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: dotnet run --project stubs/GracenoteService -- <data.json> <url>");
                return 2;
            }

            using (GracenoteServer.Start(args[0], args[1]))
            {
                Console.WriteLine("Gracenote stand-in listening on " + args[1].TrimEnd('/') + "/gracenote_tennis_data");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
