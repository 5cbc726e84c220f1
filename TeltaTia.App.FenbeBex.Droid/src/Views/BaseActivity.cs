using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using TeltaTia.App.FenbeBex.Droid.Common;
using MvvmCross.Droid.Support.V7.AppCompat;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace TeltaTia.App.FenbeBex.Droid.Views
{
    /// <summary>
    /// Base for every drawer screen. Subclasses pick layout, title, menu and checked drawer item
    /// through the virtual getters; -1 means "none" for title and menu.
    /// </summary>
    [Activity(Theme = "@style/GaldeRoTheme")]
    public class BaseActivity : MvxAppCompatActivity, NavigationView.IOnNavigationItemSelectedListener
    {
        private ActionBarDrawerToggle _actionBarDrawerToggle;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var titleId = GetTitleId();
            if (titleId != -1)
                Title = GetString(titleId);

            // The layout must contain toolbar, nav_view and drawer_layout; the two drawer views
            // are checked below and a missing one throws.
            SetContentView(GetLayoutId());

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            var navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            if (navigationView == null)
            {
                throw new MissingMemberException("Missing Navigation Drawer");
            }
            navigationView.SetNavigationItemSelectedListener(this);

            var dLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            if (dLayout == null)
            {
                throw new MissingMemberException("Missing DrawerLayout");
            }

            // The two zeros are passed as the open and close description string ids.
            _actionBarDrawerToggle = new ActionBarDrawerToggle(this, dLayout, 0, 0);
            dLayout.AddDrawerListener(_actionBarDrawerToggle);
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            // Syncs the hamburger icon with the drawer state once the restored state is in place;
            // doing it in OnCreate would show a stale icon.
            _actionBarDrawerToggle.SyncState();
        }

        protected override void OnStart()
        {
            // Records this activity as the dialog context each time it becomes visible, so dialogs
            // attach to the screen in front.
            UiDialog.CurrentContext = this;

            var dLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // Closes a drawer left open when the user navigated away and then returned.
            dLayout?.CloseDrawers();
            base.OnStart();
        }

        protected override void OnResume()
        {
            // Marks this screen's drawer item as checked on every resume; the default -1 leaves no
            // item selected.
            FindViewById<NavigationView>(Resource.Id.nav_view)?.SetCheckedItem(GetNavActionId());
            base.OnResume();
        }

        /// <summary>
        /// Back first closes an open drawer, then steps the pager back one page, and only then
        /// leaves the activity.
        /// </summary>
        public override void OnBackPressed()
        {
            var dLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            if (dLayout != null && dLayout.IsDrawerOpen(GravityCompat.Start))
            {
                dLayout.CloseDrawers();
                return;
            }

            var viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            // Subclasses can turn off the page stepping through ShowPreviousViewPage; page 0
            // always falls through to the normal back.
            if (ShowPreviousViewPage() && viewPager != null && viewPager.CurrentItem != 0)
            {
                viewPager.SetCurrentItem(viewPager.CurrentItem - 1, true);
                return;
            }

            base.OnBackPressed();
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _actionBarDrawerToggle.OnConfigurationChanged(newConfig);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toggle consumes the home button tap to open or close the drawer.
            if (_actionBarDrawerToggle.OnOptionsItemSelected(item)) return true;

            return base.OnOptionsItemSelected(item);
        }

        public bool OnNavigationItemSelected(IMenuItem menuItem)
        {
            // Tapping the current screen's item does nothing, so no duplicate activity is started.
            if (menuItem.IsChecked) return true;

            var id = menuItem.ItemId;
            switch (id)
            {
                case Resource.Id.navigation_dashboard:
                    var intent = new Intent(this, typeof(DashboardActivity));
                    // ClearTop brings an existing dashboard forward and drops the activities above
                    // it; the other targets are stacked on top.
                    intent.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(intent, ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
                    return true;
                case Resource.Id.navigation_livescoresoverview:
                    StartActivity(new Intent(this, typeof(LiveScoresOverviewActivity)), ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
                    return true;
                case Resource.Id.navigation_todaysresultsoverview:
                    StartActivity(new Intent(this, typeof(TodaysResultsOverviewActivity)), ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
                    return true;
                case Resource.Id.navigation_todaysscheduleoverview:
                    StartActivity(new Intent(this, typeof(TodaysScheduleOverviewActivity)), ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
                    return true;
                case Resource.Id.navigation_world_ranking:
                    StartActivity(new Intent(this, typeof(WorldRankingActivity)), ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
                    return true;
                case Resource.Id.navigation_about:
                    StartActivity(new Intent(this, typeof(AboutActivity)), ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
                    return true;
            }

            return false;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // -1 means no menu: nothing is inflated and only the base menu handling runs.
            if (GetMenuId() == -1) return base.OnCreateOptionsMenu(menu);

            MenuInflater.Inflate(GetMenuId(), menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Every concrete activity must override this; the base throws when it is not overridden.
        /// </summary>
        protected virtual int GetLayoutId() { throw new NotImplementedException("LayoutId");  }

        protected virtual int GetNavActionId() { return -1; }

        protected virtual int GetTitleId() { return -1; }

        protected virtual int GetMenuId() { return -1; }

        protected virtual bool ShowPreviousViewPage() { return true; }
    }

    /// <summary>
    /// Exposes the MvvmCross view model with its concrete type so subclasses need no casts.
    /// </summary>
    public class BaseActivity<TViewModel> : BaseActivity
        where TViewModel : class, MvvmCross.Core.ViewModels.IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }
}
