// Stand-in for the Android device that runs the app (no Android runs here). It sets the device up
// (preferences folder, online), launches the app's MainLauncher activity as Android does, waits after
// each step, within a bound, until the main thread and the loads are quiet, and prints the screen:
// the activity's title, the options menu, each visible view in layout order (texts with *bold* and a
// set [#AARRGGBB] colour, buttons by id, list rows indented under their list, tabs with the current
// one in brackets, the drawer's items while it is open), shown banners and alerts.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content.Res;
using Android.Gms.Ads;
using Android.OS;
using Android.StandIn;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace AndroidDevice
{
    /// <summary>
    /// The phone: launches the app and plays gestures (tap, row, tab, menu, drawer, nav, back, ok,
    /// offline, online) on its main thread.
    /// </summary>
    public static class Phone
    {
        private static readonly TimeSpan QuietWindow = TimeSpan.FromMilliseconds(300);
        private static readonly TimeSpan Bound = TimeSpan.FromSeconds(20);
        private static int _requests;

        /// <summary>
        /// Gets or sets a value indicating whether the phone has this process to itself, so that any
        /// thread pool work is the app's and counts as a load still running.
        /// </summary>
        internal static bool OwnsProcess { get; set; }

        /// <summary>Launches the app found beside this program and returns its first screen.</summary>
        public static string Launch()
        {
            ActivitySource.AddActivityListener(new ActivityListener
            {
                ShouldListenTo = source => source.Name == "System.Net.Http",
                Sample = (ref ActivityCreationOptions<ActivityContext> options) => ActivitySamplingResult.AllData,
                ActivityStarted = activity => Interlocked.Increment(ref _requests),
                ActivityStopped = activity => Interlocked.Decrement(ref _requests)
            });
            Device.Launch(FindApp());
            return Screen();
        }

        /// <summary>Plays a gesture and returns the screen after it.</summary>
        public static string Do(string gesture)
        {
            var words = gesture.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var error = Device.Run(() => Play(words));
            return error != null ? error + "\n" + Screen() : Screen();
        }

        /// <summary>Waits until the device is quiet, then returns what its screen shows.</summary>
        public static string Screen()
        {
            WaitQuiet();
            return Device.Crash != null ? "CRASH: " + Device.Crash : Device.Run(Draw);
        }

        private static Assembly FindApp()
        {
            // The app lies beside this program and loads where it was loaded.
            var context = AssemblyLoadContext.GetLoadContext(typeof(Phone).Assembly);
            var folder = Path.GetDirectoryName(typeof(Phone).Assembly.Location);
            foreach (var file in Directory.GetFiles(folder, "*.dll"))
            {
                try
                {
                    var assembly = context.LoadFromAssemblyPath(file);
                    // The app is the first DLL in this folder, in Directory.GetFiles order, that
                    // has a type whose Activity attribute sets MainLauncher; Android instead
                    // starts the launcher activity named in the installed app's manifest.
                    if (assembly.GetTypes().Any(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true))
                        return assembly;
                }
                catch (Exception)
                {
                    // Not an app assembly.
                }
            }
            throw new InvalidOperationException("No app with a MainLauncher activity in " + folder);
        }

        private static void WaitQuiet()
        {
            var watch = Stopwatch.StartNew();
            var quietSince = TimeSpan.Zero;
            long completed = -1;
            // A real device shows changes as soon as work finishes. Here each screen is read only
            // after 300 ms in which the main looper is idle and no System.Net.Http request is
            // open. When OwnsProcess is set, the thread pool must also be idle, with nothing
            // pending and nothing completed between polls. After 20 seconds or a crash, the screen
            // is read anyway.
            while (watch.Elapsed < Bound && Device.Crash == null)
            {
                ThreadPool.GetMaxThreads(out var workers, out _);
                ThreadPool.GetAvailableThreads(out var idleWorkers, out _);
                var quiet = Looper.MainLooper.IsIdle && Volatile.Read(ref _requests) == 0 && (!OwnsProcess
                    || (idleWorkers == workers && ThreadPool.PendingWorkItemCount == 0 && ThreadPool.CompletedWorkItemCount == completed));
                completed = ThreadPool.CompletedWorkItemCount;
                if (!quiet)
                    quietSince = watch.Elapsed;
                else if (watch.Elapsed - quietSince >= QuietWindow)
                    return;
                Thread.Sleep(20);
            }
        }

        private static string Play(string[] words)
        {
            var top = Device.Activities.LastOrDefault();
            var dialog = Device.Dialogs.LastOrDefault();
            var root = top?.ContentView;
            switch (words.FirstOrDefault())
            {
                case "offline":
                    Device.Online = false;
                    return null;
                case "online":
                    Device.Online = true;
                    return null;
                case "ok" when dialog != null:
                    dialog.ClickPositive();
                    return null;
                case "back" when dialog != null:
                    dialog.Cancel();
                    return null;
                case "back" when top != null:
                    top.OnBackPressed();
                    return null;
                case "drawer" when top != null:
                    // Opening the drawer is played as selecting the Home options item, like a tap
                    // on the toolbar's navigation icon; Android's edge swipe is not played.
                    top.SelectOptionsItem(new MenuItem(Android.Resource.Id.Home, "home"));
                    return null;
                case "menu" when top != null && words.Length == 2:
                    var item = top.CreateOptionsMenu().FindItem(Id(words[1]));
                    if (item == null)
                        return "no menu item " + words[1];
                    top.SelectOptionsItem(item);
                    return null;
                case "nav" when words.Length == 2 && Visible(root).OfType<NavigationView>().FirstOrDefault() is NavigationView navigation:
                    navigation.SelectItem(Id(words[1]));
                    return null;
                case "tab" when words.Length == 2 && Visible(root).OfType<TabLayout>().FirstOrDefault() is TabLayout tabs:
                    tabs.Pager.SetCurrentItem(int.Parse(words[1]), true);
                    return null;
                // A tap calls PerformClick on the first visible view with that id, in layout
                // order, while on Android a touch goes to whichever view lies under the finger.
                case "tap" when words.Length == 2 && Visible(root).FirstOrDefault(v => v.Id == Id(words[1])) is View view:
                    view.PerformClick();
                    return null;
                case "row" when words.Length == 3 && Visible(root).OfType<RecyclerView>().FirstOrDefault(v => v.Id == Id(words[1])) is RecyclerView list:
                    var holder = list.FindViewHolderForAdapterPosition(int.Parse(words[2]));
                    if (holder == null)
                        return "no row " + words[2];
                    holder.ItemView.PerformClick();
                    return null;
                default:
                    return "cannot do: " + string.Join(" ", words);
            }
        }

        private static int Id(string name)
        {
            return Resources.Instance.GetIdentifier(name, "id", null);
        }

        /// <summary>The views a user sees: visible ones, the current page of a pager, drawers while open.</summary>
        private static IEnumerable<View> Visible(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return Enumerable.Empty<View>();
            return new[] { view }.Concat(Children(view).SelectMany(Visible));
        }

        private static IEnumerable<View> Children(View view)
        {
            if (view is ViewPager pager)
                return pager.ChildCount > 0 ? new[] { pager.GetChildAt(pager.CurrentItem) } : new View[0];
            var group = view as ViewGroup;
            var count = group == null ? 0 : view is DrawerLayout drawer && !drawer.IsDrawerOpen(GravityCompat.Start) ? Math.Min(1, group.ChildCount) : group.ChildCount;
            return Enumerable.Range(0, count).Select(i => group.GetChildAt(i));
        }

        private static string Draw()
        {
            var top = Device.Activities.LastOrDefault();
            var lines = new List<string>();
            if (top == null)
            {
                lines.Add("== (home screen) ==");
            }
            else
            {
                lines.Add("== " + top.Title + " ==");
                var menu = top.CreateOptionsMenu();
                if (menu.Size() > 0)
                    lines.Add("menu: " + string.Join(" ", Enumerable.Range(0, menu.Size()).Select(i => Name(menu.GetItem(i).ItemId))));
                Draw(top.ContentView, "", lines);
            }
            foreach (var dialog in Device.Dialogs)
                lines.Add("alert: " + dialog.Title + " | " + dialog.Message + " | [" + dialog.PositiveButton + "]");
            return string.Join("\n", lines);
        }

        private static void Draw(View view, string indent, List<string> lines)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            switch (view)
            {
                case NavigationView navigation:
                    lines.Add(indent + "drawer:");
                    for (var i = 0; i < navigation.Menu.Size(); i++)
                    {
                        var item = navigation.Menu.GetItem(i);
                        lines.Add(indent + "  [" + (item.IsChecked ? "x" : " ") + "] " + item.Title + " (" + Name(item.ItemId) + ")");
                    }
                    break;
                case TabLayout tabs:
                    var adapter = tabs.Pager?.Adapter;
                    if (adapter != null && adapter.Count > 0)
                        lines.Add(indent + "tabs: " + string.Join(" | ", Enumerable.Range(0, adapter.Count)
                            .Select(i => i == tabs.Pager.CurrentItem ? "[" + adapter.GetPageTitleFormatted(i) + "]" : adapter.GetPageTitleFormatted(i)?.ToString())));
                    break;
                case RecyclerView list:
                    lines.Add(indent + "list " + Name(list.Id) + ":");
                    for (var i = 0; i < list.ChildCount; i++)
                    {
                        var row = new List<string>();
                        Draw(list.GetChildAt(i), "", row);
                        for (var j = 0; j < row.Count; j++)
                            lines.Add(indent + (j == 0 ? "  " + i + ") " : "     ") + row[j]);
                    }
                    break;
                case LinearLayout layout when layout.Orientation == Orientation.Horizontal:
                    var tokens = Visible(layout).Select(Token).Where(t => t != null).ToList();
                    if (tokens.Count > 0)
                        lines.Add(indent + string.Join(" | ", tokens));
                    break;
                case Android.Support.V7.Widget.Toolbar _:
                    break;
                case ViewGroup group:
                    foreach (var child in Children(group))
                        Draw(child, indent, lines);
                    break;
                default:
                    var token = Token(view);
                    if (token != null)
                        lines.Add(indent + token);
                    break;
            }
        }

        private static string Token(View view)
        {
            switch (view)
            {
                case Button button:
                    return "[" + Name(button.Id) + (string.IsNullOrEmpty(button.Text) ? "" : ": " + button.Text) + "]";
                case TextView text when !string.IsNullOrEmpty(text.Text):
                    var shown = text.Typeface.Style == Android.Graphics.TypefaceStyle.Bold ? "*" + text.Text + "*" : text.Text;
                    return text.CurrentTextColor == new Android.Graphics.Color(0, 0, 0, 255).ToArgb() ? shown : shown + "[#" + text.CurrentTextColor.ToString("X8") + "]";
                case ImageButton button:
                    return "[" + Name(button.Id) + "]";
                case ImageView image when image.Drawable != null:
                    return "(image " + image.Drawable.Name + ")";
                case ProgressBar _:
                    return "(busy)";
                case AdView ad:
                    return "(banner " + ad.AdUnitId + (ad.IsPaused ? ", paused" : "") + ")";
                default:
                    return null;
            }
        }

        private static string Name(int id)
        {
            try
            {
                return Resources.Instance.GetResourceEntryName(id);
            }
            catch (Resources.NotFoundException)
            {
                return id.ToString();
            }
        }
    }
}
