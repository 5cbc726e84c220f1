using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using FenbeBex.Tests.Loaders;
using Xunit;

namespace FenbeBex.Tests.Jobs
{
    /// <summary>
    /// The jobs that live below the screen - the set-up, settings, banners and the core menu - in the
    /// app as its start sets it up on the stand-in device. They share the loader tests' collection,
    /// as the started app reads the process-wide REST_BASE_URL.
    /// </summary>
    [Collection(GracenoteCollection.Name)]
    public class AppJobTests
    {
        [Fact]
        public void LaunchSetsUpTheServicesAndMakesTheDashboardTheAppStart()
        {
            // Resolve takes the interface's full name and returns the registered instance. The app
            // start is checked through the generic argument of its type, and the dashboard must be
            // the only activity running.
            var phone = new IsolatedPhone();
            Assert.Equal("Settings", phone.Resolve("TeltaTia.Storage.Interfaces.ISettings").GetType().Name);
            Assert.Equal("DeviceInformation", phone.Resolve("TeltaTia.Common.Interfaces.IDeviceInformation").GetType().Name);
            Assert.Equal("UiDialog", phone.Resolve("TeltaTia.Common.Interfaces.IUiDialog").GetType().Name);
            Assert.Equal("DashBoardViewModel", phone.Resolve("MvvmCross.Core.ViewModels.IMvxAppStart").GetType().GetGenericArguments()[0].Name);
            Assert.Equal(new[] { "DashboardActivity" }, phone.Activities.Select(a => (string)a.GetType().Name));
        }

        [Fact]
        public void SettingsKeepEachSupportedTypeInTheSharedPreferences()
        {
            var phone = new IsolatedPhone();
            var settings = phone.Resolve("TeltaTia.Storage.Interfaces.ISettings");
            var date = new DateTime(2016, 3, 5, 14, 7, 9);
            // Each value has its own type, and 70000 is too large for a short and 5000000000 too
            // large for an int. So each key, built from the type name as in keyInt32, is distinct,
            // and dynamic dispatch picks the generic overload for that type.
            object[] values = { true, (short)-3, 70000, 5000000000L, 0.5f, 0.25d, "text", date };
            foreach (var value in values)
                Assert.True(settings.SaveOrUpdate("key" + value.GetType().Name, (dynamic)value));
            foreach (var value in values)
                Assert.Equal(value, settings.Load("key" + value.GetType().Name, (dynamic)(value is string ? "" : Activator.CreateInstance(value.GetType()))));

            // Only one preferences file exists under the device's data directory. The date is
            // stored as text, with day, month, year, hour, minute and second separated by
            // semicolons, giving 5;3;2016;14;7;9.
            var file = Directory.GetFiles(Path.Combine((string)phone.Type("Android.StandIn.Device").GetProperty("DataDirectory").GetValue(null), "shared_prefs")).Single();
            Assert.Contains("<string name=\"keyDateTime\">5;3;2016;14;7;9</string>", File.ReadAllText(file));

            // A removed key and an absent key both load as the default: 0 for int through the
            // one-parameter Load, the given 42 when a default is passed, and an empty string
            // rather than null for string.
            Assert.True(settings.Remove("keyInt32"));
            Assert.Equal(0, Load(phone, settings, typeof(int), "keyInt32"));
            Assert.Equal(42, settings.Load("absent", 42));
            Assert.Equal("", Load(phone, settings, typeof(string), "absent"));
            // Decimal is refused for both saving and loading, and an empty key is refused with
            // ArgumentNullException.
            Assert.Throws<NotSupportedException>(() => settings.SaveOrUpdate("k", 1m));
            Assert.Throws<NotSupportedException>(() => settings.Load("k", 1m));
            Assert.Throws<ArgumentNullException>(() => settings.SaveOrUpdate("", 1));
            Assert.Throws<ArgumentNullException>(() => settings.Remove(""));
        }

        [Fact]
        public void BannersStayHiddenUntilLoadedAndPauseWithTheirScreen()
        {
            var phone = new IsolatedPhone();
            var control = phone.Type("TeltaTia.App.FenbeBex.Droid.Controls.AdvertisementControl");
            var smartBanner = phone.Type("Android.Gms.Ads.AdSize").GetField("SmartBanner").GetValue(null);
            var dashboard = phone.Activities.Last();
            // The visibility read inside the same Run as the creation is Gone, while a later Run
            // reads Visible. So the banner starts hidden and is shown only after the creating
            // block has returned.
            var created = phone.Run(() =>
            {
                dynamic ad = control.GetMethod("CreateAdvertisement").Invoke(null, new object[] { dashboard, "unit", smartBanner, true });
                return new object[] { ad, ad.Visibility.ToString() };
            });
            Assert.Equal("Gone", created[1]);
            Assert.Equal("Visible", phone.Run(() => created[0].Visibility.ToString()));

            // Opening the ranking screen prints a banner line, and the banner is then found in
            // that screen's view tree.
            Assert.Contains("(banner ca-app-pub-3940256099942544/6300978111)", phone.Do("tap DashboardButtonRankingAtpWta"));
            var ranking = phone.Activities.Last();
            var banner = Banner(ranking.ContentView);
            Assert.False(banner.IsPaused);
            // Opening another screen from the drawer pauses the ranking's banner, and going back
            // resumes it.
            phone.Do("drawer");
            phone.Do("nav navigation_about");
            Assert.True(banner.IsPaused);
            phone.Do("back");
            Assert.False(banner.IsPaused);
        }

        [Fact]
        public void TheDashboardsMenuHoldsTheDashboardEntryAndTheHamburgerTogglesThePane()
        {
            var phone = new IsolatedPhone();
            var menu = phone.Activities.Last().ViewModel.Menu;
            // The dashboard's menu holds one entry, with id dashboard. MenuItems is cast to
            // IEnumerable because LINQ cannot be called on a dynamic value directly.
            Assert.Equal(new[] { "dashboard" }, ((System.Collections.IEnumerable)menu.MenuItems).Cast<dynamic>().Select(i => (string)i.Id));
            // Each run of the hamburger command flips IsPaneOpen, so two runs open and then close
            // the pane.
            menu.HamburgerCommand.Execute(null);
            Assert.True(menu.IsPaneOpen);
            menu.HamburgerCommand.Execute(null);
            Assert.False(menu.IsPaneOpen);
        }

        [Fact]
        public void GroupHeaderRowsFollowTheirSourceWhenBoundFilledAndWhereverItChanges()
        {
            // The result rows of live scores and today's results: a header row per group, then its
            // children.
            var phone = new IsolatedPhone();
            dynamic adapter = Activator.CreateInstance(phone.Type("TeltaTia.App.FenbeBex.Droid.Controls.GroupHeaderRecyclerAdapter"));
            var groups = new ObservableCollection<List<string>> { new List<string> { "A", "a1" } };

            // Rows shows each header row as | followed by the group's strings.
            adapter.ItemsSource = groups;
            Assert.Equal("| A a1", Rows(adapter));

            // Add appends C, and Insert places B between A and C.
            groups.Add(new List<string> { "C" });
            groups.Insert(1, new List<string> { "B", "b1" });
            Assert.Equal("| A a1 | B b1 | C", Rows(adapter));

            // Move gives B, C, A; RemoveAt drops B; replacing the first group turns C into D,
            // leaving D then A.
            groups.Move(0, 2);
            groups.RemoveAt(0);
            groups[0] = new List<string> { "D" };
            Assert.Equal("| D | A a1", Rows(adapter));
        }

        [Fact]
        public void EditionScreensStartedAgainWithoutTheirHandOffCloseInsteadOfCrashing()
        {
            // As when the system starts a killed process again at one of these screens: the static
            // hand-off from the screen before is not set.
            var phone = new IsolatedPhone();
            var dashboard = phone.Activities.Last();
            foreach (var name in new[] { "EditionActivity", "EditionOverviewActivity" })
            {
                // Each screen is started straight from the dashboard, with an Intent built from
                // the activity and the screen's type, bypassing the screen that would set its
                // hand-off.
                dynamic intent = Activator.CreateInstance(phone.Type("Android.Content.Intent"), dashboard, phone.Type("TeltaTia.App.FenbeBex.Droid.Views." + name));
                phone.Run(() =>
                {
                    dashboard.StartActivity(intent, null);
                    return null;
                });
                // After the next action the dashboard is shown again and is the only activity, so
                // the started screen has closed itself.
                Assert.StartsWith("== Dashboard ==", phone.Do("online"));
                Assert.Equal(new[] { "DashboardActivity" }, phone.Activities.Select(a => (string)a.GetType().Name));
            }
        }

        private static string Rows(dynamic adapter)
        {
            // Lists the adapter's rows in order, writing string rows as they are and any other
            // row, such as a group's header, as |.
            return string.Join(" ", Enumerable.Range(0, (int)adapter.ItemCount).Select(i => (object)adapter.GetItem(i)).Select(r => r as string ?? "|"));
        }

        private static object Load(IsolatedPhone phone, object settings, Type type, string key)
        {
            // Finds the one-parameter generic Load through reflection, so the type argument can be
            // chosen at run time, then calls it on the settings instance.
            var load = phone.Type("TeltaTia.Storage.Interfaces.ISettings").GetMethods().Single(m => m.Name == "Load" && m.GetParameters().Length == 1);
            return load.MakeGenericMethod(type).Invoke(settings, new object[] { key });
        }

        private static dynamic Banner(dynamic view)
        {
            // Searches the view tree depth first and returns the first AdView. A view without a
            // ChildCount property counts as having no children, and null means no AdView was
            // found.
            if (view.GetType().Name == "AdView")
                return view;
            var count = view.GetType().GetProperty("ChildCount")?.GetValue(view) ?? 0;
            for (var i = 0; i < count; i++)
            {
                var found = Banner(view.GetChildAt(i));
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
