using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GracenoteService;
using Newtonsoft.Json;
using Xunit;

namespace FenbeBex.Tests.Jobs
{
    /// <summary>
    /// Runs the stand-in device program, as a user does, against a Gracenote stand-in serving the
    /// test's data (or against a closed port where the data is null), and plays gestures on it.
    /// </summary>
    internal sealed class PhoneProcess : IDisposable
    {
        /// <summary>
        /// A new GUID in the name keeps each instance's feed file apart from every other
        /// instance's.
        /// </summary>
        private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "fenbebex-data-" + Guid.NewGuid().ToString("N") + ".json");
        private readonly GracenoteServer _server;
        private readonly Process _process;

        public PhoneProcess(object data, string dataDirectory = null)
        {
            // With null data the port stays free and nothing listens on it, so each request the
            // device makes fails to connect.
            var port = Loaders.GracenoteFixture.FreePort();
            if (data != null)
            {
                // The data is written first, so the file is in place when the server is started on
                // it.
                Serve(data);
                _server = GracenoteServer.Start(_dataPath, "http://127.0.0.1:" + port + "/");
            }
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
            start.ArgumentList.Add(Path.Combine(DeviceDirectory, "AndroidDevice.dll"));
            start.Environment["REST_BASE_URL"] = "http://127.0.0.1:" + port + "/gracenote_tennis_data";
            // Passing the same folder to a second PhoneProcess keeps what the first one stored,
            // whereas a new empty folder gives a first launch.
            start.Environment["ANDROID_DATA_DIR"] = dataDirectory ?? NewFolder();
            _process = Process.Start(start);
            // The device prints its first screen on its own after launching, so that screen is
            // read before any gesture is sent.
            Screen = Read();
        }

        /// <summary>Gets the build output of stubs/AndroidDevice, of the configuration the tests run in.</summary>
        public static string DeviceDirectory
        {
            get
            {
                // For example, an output folder ending in Debug followed by a framework folder
                // maps to stubs/AndroidDevice/bin/Debug/ plus that same framework folder, under
                // the folder holding the solution.
                var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
                var root = output;
                // If no ancestor holds FenbeBex.sln, root becomes null and the loop throws.
                while (!File.Exists(Path.Combine(root.FullName, "FenbeBex.sln")))
                    root = root.Parent;
                return Path.Combine(root.FullName, "stubs", "AndroidDevice", "bin", output.Parent.Name, output.Name);
            }
        }

        /// <summary>Gets the last screen shown.</summary>
        public string Screen { get; private set; }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fenbebex-device-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>Plays a gesture and returns the screen after it.</summary>
        public string Do(string gesture)
        {
            // Read then blocks until the device has printed its next screen.
            _process.StandardInput.WriteLine(gesture);
            return Screen = Read();
        }

        /// <summary>Makes the stand-in answer from this data from now on.</summary>
        public void Serve(object data)
        {
            // The whole file is replaced each time; DateTimeZoneHandling.Unspecified writes dates
            // without a zone offset.
            File.WriteAllText(_dataPath, JsonConvert.SerializeObject(data, new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Unspecified }));
        }

        public void Dispose()
        {
            // A device still running ten seconds after quit is killed, so a stuck test does not
            // leave a process behind.
            _process.StandardInput.WriteLine("quit");
            if (!_process.WaitForExit(10000))
                _process.Kill();
            // _server is null when the phone ran without data, and in that case no data file was
            // written; File.Delete does not throw for a missing file.
            _server?.Dispose();
            File.Delete(_dataPath);
        }

        private string Read()
        {
            var lines = new List<string>();
            while (true)
            {
                // Each line gets at most 60 seconds, so a device that stops printing fails the
                // test instead of hanging it.
                var line = _process.StandardOutput.ReadLineAsync();
                Assert.True(line.Wait(TimeSpan.FromSeconds(60)), "The device printed no screen");
                // An empty line ends a screen, and so does the end of the stream.
                if (line.Result == null || line.Result.Length == 0)
                    break;
                lines.Add(line.Result);
            }
            // The first printed line of each screen is dropped, and the rest is joined with \n,
            // the form every assertion matches against.
            var screen = string.Join("\n", lines.Skip(1));
            // Any screen containing CRASH fails the test at once, whatever gesture produced it.
            Assert.DoesNotContain("CRASH", screen);
            return screen;
        }
    }

    /// <summary>Records of the feed, with the stand-in's own fields (see GracenoteServer.cs).</summary>
    internal static class Feed
    {
        /// <summary>
        /// Markers the device prints after a cell; tests compare them as they stand, Bright after
        /// winning values and Dim after the others.
        /// </summary>
        public const string Bright = "[#EBFFFFFF]";
        public const string Dim = "[#B1FFFFFF]";

        public static object Data(object[] rankings = null, object[] editions = null, object[] matches = null, object[] phases = null)
        {
            // Every list defaults to empty, so the served JSON always has all four arrays.
            return new { rankings = rankings ?? new object[0], editions = editions ?? new object[0], matches = matches ?? new object[0], phases = phases ?? new object[0] };
        }

        public static object Player(string tour, uint rankSort, string name)
        {
            // Rank and sort order are the same number, and points fall as rank rises; for example,
            // rank 3 gets "4997" points.
            return new { rankingType = tour, n_RankSort = rankSort, n_Rank = rankSort, c_Person = name, c_NOCShort = "NED", c_Points = (5000 - rankSort).ToString() };
        }

        /// <summary>
        /// A match of today in competition "C{competition}", phase "Round {phaseNr}" (PhaseID
        /// competition * 10 + phaseNr), with set scores given as "6-4 3-6".
        /// </summary>
        public static Dictionary<string, object> Match(uint matchNr, string player1, string player2, bool live = false, bool finished = false,
            uint competition = 1, uint phaseNr = 1, int hour = 12, string sets = null, uint? winner = null, uint eventPhaseId = 0)
        {
            // A dictionary rather than an anonymous object, so that tests can change fields
            // afterwards, as ScreenJobTests does with n_PhaseID; competition 2 with phase 1 gives
            // PhaseID 21.
            var match = new Dictionary<string, object>
            {
                ["eventPhaseId"] = eventPhaseId,
                ["n_MatchNr"] = matchNr,
                ["c_Participant1"] = player1,
                ["c_Participant2"] = player2,
                ["b_Live"] = live,
                ["b_Finished"] = finished,
                ["n_Winner"] = winner,
                ["n_CompetitionID"] = competition,
                ["c_CompetitionShort"] = "C" + competition,
                ["n_PhaseID"] = competition * 10 + phaseNr,
                ["n_PhaseNr"] = phaseNr,
                ["c_Phase"] = "Round " + phaseNr,
                ["c_Gender"] = "Men",
                ["c_Event"] = "Singles",
                ["d_Date"] = DateTime.Today,
                ["d_DateUTC"] = DateTime.Today.AddHours(hour)
            };
            // For "6-4 3-6", this sets n_Score1Set1 = 6, n_Score2Set1 = 4, n_Score1Set2 = 3 and
            // n_Score2Set2 = 6; set advances only after the second score of a pair. Null or empty
            // sets add no score fields.
            var set = 1;
            foreach (var score in (sets ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                match["n_Score1Set" + set] = uint.Parse(score.Split('-')[0]);
                match["n_Score2Set" + set++] = uint.Parse(score.Split('-')[1]);
            }
            return match;
        }

        public static object Edition(string shortName, int startDay, int endDay, uint surface = 0, uint eventPhaseId = 0)
        {
            // Start and end are day offsets from today, so -1 and 1 give an edition running from
            // yesterday to tomorrow.
            return new
            {
                editionType = "atp",
                n_Season = DateTime.Now.Year,
                c_CompetitionShort = shortName,
                c_Edition = shortName + " " + DateTime.Now.Year,
                c_City = shortName + " City",
                n_SurfaceType = surface,
                d_DateStart = DateTime.Today.AddDays(startDay),
                d_DateEnd = DateTime.Today.AddDays(endDay),
                n_EventPhaseID_SinglesMen = eventPhaseId
            };
        }

        public static object Phase(uint eventPhaseId, uint phaseId, string name, bool current = false)
        {
            return new { eventPhaseId, n_PhaseID = phaseId, c_Phase = name, b_Current = current };
        }

        /// <summary>The rows printed under a list, their first lines only.</summary>
        public static string[] Rows(string screen, string list)
        {
            // Keeps the lines after the "list X:" header that start with two spaces, drops those
            // starting with five, and cuts each line up to ") ", so "  1) Ann" becomes "Ann". A
            // list that is not on the screen gives an empty array.
            return screen.Split('\n').SkipWhile(l => l != "list " + list + ":").Skip(1)
                .TakeWhile(l => l.StartsWith("  ")).Where(l => !l.StartsWith("     ")).Select(l => l.Substring(l.IndexOf(") ") + 2)).ToArray();
        }
    }
}
