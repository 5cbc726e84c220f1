/*
 * The home screen activity, bound to DashBoardViewModel. Each dashboard button opens an overview
 * activity with a scene transition, and both ranking buttons open WorldRankingActivity with the
 * starting tab passed in the Type extra. On the first launch the navigation drawer opens once,
 * tracked by a boolean flag in the default shared preferences. The view model reloads on every
 * OnStart, and the reset menu item clears it before reloading.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using TeltaTia.App.FenbeBex.Core.ViewModels;

namespace TeltaTia.App.FenbeBex.Droid.Views
{
    [Activity(Icon = "@mipmap/ic_launcher", Theme = "@style/GaldeRoTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class DashboardActivity : BaseActivity<DashBoardViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            FindViewById<ImageButton>(Resource.Id.DashboardButtonLiveScore).Click += (sender, args) =>
            {
                var overviewIntent = new Intent(this, typeof(LiveScoresOverviewActivity));
                StartActivity(overviewIntent, ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
            };

            FindViewById<ImageButton>(Resource.Id.DashboardButtonResults).Click += (sender, args) =>
            {
                var overviewIntent = new Intent(this, typeof(TodaysResultsOverviewActivity));
                StartActivity(overviewIntent, ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
            };

            FindViewById<ImageButton>(Resource.Id.DashboardButtonSchedule).Click += (sender, args) =>
            {
                var overviewIntent = new Intent(this, typeof(TodaysScheduleOverviewActivity));
                StartActivity(overviewIntent, ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
            };

            FindViewById<ImageButton>(Resource.Id.DashboardButtonRankingAtpWta).Click += (sender, args) =>
            {
                var wr = new Intent(this, typeof(WorldRankingActivity));
                // Type 0 opens WorldRankingActivity on its first page, the ATP list.
                wr.PutExtra("Type", 0);
                StartActivity(wr, ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
            };

            FindViewById<ImageButton>(Resource.Id.DashboardButtonRankingWta).Click += (sender, args) =>
            {
                var wr = new Intent(this, typeof(WorldRankingActivity));
                // Type 1 opens the second page, the WTA ranking.
                wr.PutExtra("Type", 1);
                StartActivity(wr, ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
            };

            // The flag defaults to true when it is absent, so the drawer opens on the first
            // launch; the false written below keeps it closed on later launches.
            if (PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("v010", true))
            {
                // OpenDrawer is skipped if the layout has no drawer_layout, but the flag is
                // cleared either way.
                FindViewById<DrawerLayout>(Resource.Id.drawer_layout)?.OpenDrawer((int)GravityFlags.Start);
                PreferenceManager.GetDefaultSharedPreferences(this).Edit().PutBoolean("v010", false).Commit();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            // Loading in OnStart, not OnCreate, refreshes the data each time the screen becomes
            // visible again.
            ViewModel.Load();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int itemId = item.ItemId;
            if (itemId == Resource.Id.action_reset)
            {
                // Reset runs before Load so the reload starts from a cleared view model.
                ViewModel.Reset();
                ViewModel.Load();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override int GetLayoutId()
        {
            return Resource.Layout.DashBoard;
        }

        protected override int GetNavActionId()
        {
            return Resource.Id.navigation_dashboard;
        }

        protected override int GetTitleId()
        {
            return Resource.String.Dashboard;
        }

        protected override int GetMenuId()
        {
            return Resource.Menu.DashboardMenu;
        }
    }
}
