/*
 * Shows the ATP and WTA world rankings as two RankingList pages in a tabbed ViewPager with a
 * zoom-out page transformer, along with a smart-banner ad. The starting tab comes from the Type
 * extra sent by the dashboard. Data loads only after the window's enter transition ends, and each
 * AdView in the ad container is paused and resumed along with the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Transitions;
using Android.Widget;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using TeltaTia.App.FenbeBex.Droid.Animations;
using TeltaTia.App.FenbeBex.Droid.Controls;
using TeltaTia.App.FenbeBex.Droid.Fragments;

namespace TeltaTia.App.FenbeBex.Droid.Views
{
    [Activity(Icon="@mipmap/ic_launcher", Theme="@style/GaldeRoTheme", ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class WorldRankingActivity : BaseActivity<WorldRankingViewModel>, Transition.ITransitionListener
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // This listener triggers the first Load, in OnTransitionEnd.
            Window.EnterTransition.AddListener(this);

            var viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            // Passing true makes the pager draw its pages in reverse order while the transformer
            // runs.
            viewPager.SetPageTransformer(true, new ZoomOutPageTransformer());
            var adapter = new CustomViewPagerAdapter(FragmentManager);
            viewPager.Adapter = adapter;

            // The order of pages fixes the meaning of the Type extra: index 0 is ATP and index 1
            // is WTA.
            adapter.AddFragment(new RankingList { ViewModel = ViewModel.AtpWorldRanking }, GetString(Resource.String.ATPWorldRanking));
            adapter.AddFragment(new RankingList { ViewModel = ViewModel.WtaWorldRanking }, GetString(Resource.String.WTAWorldRanking));

            // A missing extra falls back to 0, the ATP page, and SetCurrentItem with false jumps
            // there without a smooth scroll.
            var startTab = Intent.GetIntExtra("Type", 0);
            viewPager.SetCurrentItem(startTab, false);

            var tabLayout = FindViewById<TabLayout>(Resource.Id.TabLayout);
            // The tab titles come from the adapter's GetPageTitleFormatted.
            tabLayout.SetupWithViewPager(viewPager);
            
            (FindViewById<LinearLayout>(Resource.Id.AdLayout))?.AddView(AdvertisementControl.CreateAdvertisement(this, GetString(Resource.String.GaldeRoAdSmartBanner), AdSize.SmartBanner, true));
        }

        protected override int GetLayoutId()
        {
            return Resource.Layout.WorldRanking;
        }

        protected override int GetNavActionId()
        {
            // Compared by the base activity with the navigation item ids.
            return Resource.Id.navigation_world_ranking;
        }

        protected override int GetTitleId()
        {
            return Resource.String.WorldRanking;
        }

        protected override int GetMenuId()
        {
            // -1 is never a valid resource id, so it names no menu.
            return -1;
        }

        public void OnTransitionEnd(Transition transition)
        {
            // Removing the listener first makes this the only Load the transition triggers.
            Window.EnterTransition.RemoveListener(this);
            ViewModel.Load();
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Only AdView children are paused, which includes the ad added in OnCreate.
            var adLayout = FindViewById<LinearLayout>(Resource.Id.AdLayout);
            for (var i = 0; i < adLayout.ChildCount; i++)
            {
                (adLayout.GetChildAt(i) as AdView)?.Pause();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Resumes the ads paused in OnPause.
            var adLayout = FindViewById<LinearLayout>(Resource.Id.AdLayout);
            for (var i = 0; i < adLayout.ChildCount; i++)
            {
                (adLayout.GetChildAt(i) as AdView)?.Resume();
            }
        }

        public void OnTransitionCancel(Transition transition) {}
        public void OnTransitionPause(Transition transition) {}
        public void OnTransitionResume(Transition transition) {}
        public void OnTransitionStart(Transition transition) {}
    }
}
