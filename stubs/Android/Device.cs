// Stand-in for the Android device (no Android runs here): one main thread that runs posted actions
// in order, the activity stack, the shown dialogs, the network state and the folder that keeps the
// shared preferences. The AndroidDevice program drives it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;

namespace Android.OS
{
    /// <summary>
    /// A thread's message loop; the device has one, the main looper.
    /// </summary>
    public sealed class Looper
    {
        [ThreadStatic] private static Looper _current;
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private volatile bool _running;

        private Looper()
        {
        }

        /// <summary>Gets the main thread's looper.</summary>
        public static Looper MainLooper { get; private set; }

        /// <summary>Gets the looper of the calling thread, or null.</summary>
        public static Looper MyLooper()
        {
            return _current;
        }

        /// <summary>Gets a value indicating whether nothing is queued or running.</summary>
        public bool IsIdle => _queue.Count == 0 && !_running;

        internal static void StartMainLooper(Action<Exception> crashed)
        {
            var looper = new Looper();
            MainLooper = looper;
            var thread = new Thread(() =>
            {
                _current = looper;
                SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(looper));
                foreach (var action in looper._queue.GetConsumingEnumerable())
                {
                    looper._running = true;
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        crashed(e);
                    }
                    looper._running = false;
                }
            }) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        internal void Post(Action action)
        {
            _queue.Add(action);
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public LooperSynchronizationContext(Looper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _looper.Post(() => d(state));
            }
        }
    }

    /// <summary>
    /// Posts actions to a looper.
    /// </summary>
    public class Handler
    {
        private readonly Looper _looper;

        public Handler(Looper looper)
        {
            _looper = looper;
        }

        /// <summary>Queues the action on the looper's thread.</summary>
        public bool Post(Action action)
        {
            _looper.Post(action);
            return true;
        }
    }

    /// <summary>
    /// Saved state and options; nothing is kept in it here.
    /// </summary>
    public class Bundle
    {
    }
}

namespace Android.StandIn
{
    /// <summary>
    /// The device: starts the app's launcher activity and keeps the activity stack, the dialogs, the
    /// network state and the preferences folder.
    /// </summary>
    public static class Device
    {
        private static readonly List<Activity> Stack = new List<Activity>();
        private static readonly List<AlertDialog> ShownDialogs = new List<AlertDialog>();

        /// <summary>
        /// Gets or sets the folder of the shared preferences: ANDROID_DATA_DIR where set, otherwise a
        /// new temporary folder.
        /// </summary>
        public static string DataDirectory { get; set; } = Environment.GetEnvironmentVariable("ANDROID_DATA_DIR")
            ?? Path.Combine(Path.GetTempPath(), "fenbebex-device-" + Guid.NewGuid().ToString("N"));

        /// <summary>Gets or sets a value indicating whether a network is connected.</summary>
        public static bool Online { get; set; } = true;

        /// <summary>Gets the app's assembly.</summary>
        public static Assembly App { get; private set; }

        /// <summary>Gets the folder holding the app's Resources and Properties folders.</summary>
        internal static string AppDirectory { get; private set; }

        /// <summary>Gets the exception that crashed the app, or null.</summary>
        public static Exception Crash { get; private set; }

        /// <summary>Gets the activities from the bottom of the stack to the top.</summary>
        public static IReadOnlyList<Activity> Activities => Stack.ToList();

        /// <summary>Gets the shown dialogs, the last on top.</summary>
        public static IReadOnlyList<AlertDialog> Dialogs => ShownDialogs.ToList();

        /// <summary>
        /// Starts the main thread and launches the assembly's MainLauncher activity on it, as the
        /// launcher does.
        /// </summary>
        public static void Launch(Assembly app)
        {
            App = app;
            AppDirectory = Path.GetDirectoryName(app.Location);
            var launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("No MainLauncher activity in " + app.GetName().Name);
            Looper.StartMainLooper(e => Crash = Crash ?? e);
            Post(() =>
            {
                Application.Context = new Application();
                Android.Runtime.ResourceIdManager.UpdateIdValues();
                Start(new Intent(Application.Context, launcher));
            });
        }

        /// <summary>Queues the action on the main thread.</summary>
        public static void Post(Action action)
        {
            Looper.MainLooper.Post(action);
        }

        /// <summary>Runs the function on the main thread and waits for its result.</summary>
        public static T Run<T>(Func<T> function)
        {
            if (Looper.MyLooper() == Looper.MainLooper)
                return function();
            var done = new TaskCompletionSource<T>();
            Post(() =>
            {
                try
                {
                    done.SetResult(function());
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task.GetAwaiter().GetResult();
        }

        internal static void Start(Intent intent)
        {
            Post(() =>
            {
                if (intent.Flags.HasFlag(ActivityFlags.ClearTop))
                {
                    // Standard launch mode: the running instance and all above it end, and a new one
                    // is created.
                    var index = Stack.FindLastIndex(a => a.GetType() == intent.Component);
                    if (index >= 0)
                        foreach (var above in Stack.Skip(index).Reverse().ToList())
                            Destroy(above);
                }

                var below = Stack.LastOrDefault();
                below?.PerformPause();
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                Stack.Add(activity);
                activity.PerformCreate();
                if (activity.IsFinishing)
                {
                    Destroy(activity);
                    Reveal();
                    return;
                }
                activity.PerformPostCreate();
                activity.PerformStart();
                activity.PerformResume();
                below?.PerformStop();
                Post(() =>
                {
                    activity.ContentView?.Layout();
                    activity.Window.EnterTransition.End();
                });
            });
        }

        internal static void Finish(Activity activity)
        {
            Post(() =>
            {
                if (!Stack.Contains(activity))
                    return;
                var wasTop = Stack.Last() == activity;
                Destroy(activity);
                if (wasTop)
                    Reveal();
            });
        }

        internal static void Show(AlertDialog dialog)
        {
            ShownDialogs.Add(dialog);
        }

        internal static void Hide(AlertDialog dialog)
        {
            ShownDialogs.Remove(dialog);
        }

        private static void Destroy(Activity activity)
        {
            activity.PerformPause();
            activity.PerformStop();
            activity.PerformDestroy();
            Stack.Remove(activity);
        }

        private static void Reveal()
        {
            var top = Stack.LastOrDefault();
            if (top == null || top.IsResumed)
                return;
            top.PerformStart();
            top.PerformResume();
        }
    }
}
