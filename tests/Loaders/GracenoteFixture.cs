using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using GracenoteService;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using Newtonsoft.Json;
using TeltaTia.App.FenbeBex.Core.Services;
using TeltaTia.Common.Interfaces;
using Xunit;

namespace FenbeBex.Tests.Loaders
{
    /// <summary>
    /// The loader tests share REST_BASE_URL, the device and dialog singletons and the app cache, all
    /// process-wide, so they run one at a time.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class GracenoteCollection : ICollectionFixture<GracenoteFixture>
    {
        public const string Name = "Gracenote stand-in";
    }

    /// <summary>
    /// Runs the Gracenote stand-in on a free loopback port over a data file the tests write, with
    /// REST_BASE_URL pointing at it and the device and dialog doubles registered once for the run.
    /// </summary>
    public sealed class GracenoteFixture : IDisposable
    {
        /// <summary>
        /// The stand-in answers 500 where an array of the data file is not one.
        /// </summary>
        public const string Broken = "not an array";

        public static readonly TestDevice Device = new TestDevice();
        public static readonly TestDialog Dialog = new TestDialog();

        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Unspecified,
            NullValueHandling = NullValueHandling.Ignore
        };

        private readonly string _dataPath = Path.Combine(Path.GetTempPath(), "gracenote-" + Guid.NewGuid().ToString("N") + ".json");
        private readonly GracenoteServer _server;

        static GracenoteFixture()
        {
            // DeviceInformation.Instance and UiDialog.Instance are built once from these.
            Mvx.RegisterSingleton<IDeviceInformation>(Device);
            Mvx.RegisterSingleton<IUiDialog>(Dialog);
        }

        public GracenoteFixture()
        {
            var port = FreePort();
            Serve(new { });
            _server = GracenoteServer.Start(_dataPath, "http://127.0.0.1:" + port + "/");
            Environment.SetEnvironmentVariable("REST_BASE_URL", "http://127.0.0.1:" + port + "/gracenote_tennis_data");
        }

        /// <summary>
        /// Finds a loopback port nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            var finder = new TcpListener(IPAddress.Loopback, 0);
            finder.Start();
            var port = ((IPEndPoint)finder.LocalEndpoint).Port;
            finder.Stop();
            return port;
        }

        /// <summary>
        /// Puts the network back, forgets the alerts and clears the app caches.
        /// </summary>
        public void Reset()
        {
            Device.IsNetworkAvailable = true;
            Dialog.Alerts.Clear();
            AppCacheService.Instance.AtpWorldRanking.ClearCache();
            AppCacheService.Instance.WtaWorldRanking.ClearCache();
            AppCacheService.Instance.Editions.ClearCache();
        }

        /// <summary>
        /// Makes the stand-in answer from this data (rankings, editions, matches, phases) from now on.
        /// </summary>
        public void Serve(object data)
        {
            File.WriteAllText(_dataPath, JsonConvert.SerializeObject(data, Settings));
        }

        public void Dispose()
        {
            _server.Dispose();
            Environment.SetEnvironmentVariable("REST_BASE_URL", null);
            File.Delete(_dataPath);
        }

        /// <summary>
        /// Waits up to 10 s for the loaders running on the thread pool.
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            Assert.True(SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(10)), "Timed out waiting for the load");
        }

        /// <summary>
        /// Runs the test with a main thread that only queues actions, as Android's does, until the
        /// test runs them; afterwards actions run at once again, as with no dispatcher.
        /// </summary>
        public static void WithQueueingMainThread(Action<QueueingDispatcher> test)
        {
            var mainThread = new QueueingDispatcher();
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(mainThread);
            try
            {
                test(mainThread);
            }
            finally
            {
                // There is no unregister.
                Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(new PassThroughDispatcher());
            }
        }

        // Records in the feed's names plus the stand-in's own fields (see GracenoteServer.cs).

        public static object Ranking(string type, uint rankSort, int? season = null)
        {
            return new { rankingType = type, season, n_RankSort = rankSort, c_Person = type + rankSort };
        }

        public static object Edition(string name, string type, int startDay, int endDay)
        {
            return new
            {
                editionType = type,
                n_Season = DateTime.Now.Year,
                c_Edition = name,
                d_DateStart = DateTime.Today.AddDays(startDay),
                d_DateEnd = DateTime.Today.AddDays(endDay)
            };
        }

        /// <summary>
        /// A match of today in phase PhaseNr of competition "C{competition}"; its PhaseID is
        /// competition * 10 + phaseNr.
        /// </summary>
        public static object Match(uint matchNr, bool live = false, bool finished = false, uint competition = 1, uint phaseNr = 1,
            int hour = 12, int day = 0, uint eventPhaseId = 0, uint editionId = 0)
        {
            return new
            {
                eventPhaseId,
                editionId,
                n_MatchNr = matchNr,
                b_Live = live,
                b_Finished = finished,
                n_CompetitionID = competition,
                c_CompetitionShort = "C" + competition,
                n_PhaseID = competition * 10 + phaseNr,
                n_PhaseNr = phaseNr,
                c_Phase = "P" + phaseNr,
                d_Date = DateTime.Today.AddDays(day),
                d_DateUTC = DateTime.Today.AddDays(day).AddHours(hour)
            };
        }

        public static object Phase(uint eventPhaseId, uint phaseId, string name)
        {
            return new { eventPhaseId, n_PhaseID = phaseId, c_Phase = name };
        }
    }

    /// <summary>
    /// Queues actions, as Android's main thread does, until the test runs them.
    /// </summary>
    public class QueueingDispatcher : IMvxMainThreadDispatcher
    {
        public ConcurrentQueue<Action> Queue { get; } = new ConcurrentQueue<Action>();

        public bool RequestMainThreadAction(Action action)
        {
            Queue.Enqueue(action);
            return true;
        }

        /// <summary>
        /// Runs the queued actions, as the main thread would, until the condition holds; false when
        /// it does not within the given seconds.
        /// </summary>
        public bool RunUntil(Func<bool> condition, double seconds = 10)
        {
            return SpinWait.SpinUntil(() =>
            {
                while (Queue.TryDequeue(out var action))
                    action();
                return condition();
            }, TimeSpan.FromSeconds(seconds));
        }
    }

    internal class PassThroughDispatcher : IMvxMainThreadDispatcher
    {
        public bool RequestMainThreadAction(Action action)
        {
            action();
            return true;
        }
    }

    /// <summary>
    /// The device double: the network is there unless a test takes it away.
    /// </summary>
    public class TestDevice : IDeviceInformation
    {
        public bool IsNetworkAvailable { get; set; } = true;
    }

    /// <summary>
    /// The dialog double: records the titles of the alerts it is shown and closes them at once.
    /// </summary>
    public class TestDialog : IUiDialog
    {
        public ConcurrentQueue<string> Alerts { get; } = new ConcurrentQueue<string>();

        public Task Alert(string title, string message)
        {
            Alerts.Enqueue(title);
            return Task.CompletedTask;
        }

        public Task Alert(string title, string message, UiDialogButtons buttons)
        {
            return Alert(title, message);
        }
    }
}
