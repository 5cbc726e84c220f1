using System.Collections.Specialized;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Transitions;
using Android.Views;
using Android.Widget;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using TeltaTia.App.FenbeBex.Droid.Animations;
using TeltaTia.App.FenbeBex.Droid.Controls;
using TeltaTia.App.FenbeBex.Droid.Fragments;
using Android.Util;


namespace TeltaTia.App.FenbeBex.Droid.Views
{
    [Activity(Theme = "@style/GaldeRoTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.ScreenLayout)]
    public class EditionOverviewActivity : BaseActivity<EditionOverviewModel>, Transition.ITransitionListener
    {
        /// <summary>
        /// Static hand-off from the screen that starts this activity; it must be set before
        /// StartActivity. A process started again by the system has lost it, and the screen then
        /// closes.
        /// </summary>
        public static EditionItemViewModel CurrentEdition { get; set; }
        public static string EventPhaseId { get; set; }

        private CustomViewPagerAdapter _adapter;
        private ViewPager _viewPager;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (CurrentEdition == null)
            {
                Finish();
                return;
            }

            // Loading is deferred until the enter transition ends (see OnTransitionEnd), so the
            // animation runs before pages are built.
            Window.EnterTransition.AddListener(this);
            Title = CurrentEdition.CompetitionShort;

            ViewModel.Edition = CurrentEdition;
            ViewModel.EventPhaseId = EventPhaseId;
            // After loading, jumps without animation to the first phase flagged Current; if none
            // is flagged, the pager stays on page 0.
            ViewModel.PhasesLoaded += (sender, args) =>
            {
                var index = 0;
                foreach (var vm in ViewModel.Phases)
                {
                    if (vm.Phase.Current)
                    {
                        _viewPager.SetCurrentItem(index, false);
                        break;
                    }

                    index++;
                }
            };

            _viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            _viewPager.SetPageTransformer(true, new ZoomOutPageTransformer());
            _adapter = new CustomViewPagerAdapter(FragmentManager);
            _viewPager.Adapter = _adapter;

            // Pages are built from collection events rather than a binding; the handler is
            // detached in OnDestroy.
            ViewModel.Phases.CollectionChanged +=
                PhasesOnCollectionChanged;

            var tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);
            tabLayout.SetupWithViewPager(_viewPager);

            var linearLayout = FindViewById<LinearLayout>(Resource.Id.content_frame);

            var adView = AdvertisementControl.CreateAdvertisement(this, GetString(Resource.String.Ad_unit_id_banner),
                AdSize.SmartBanner, true);

            linearLayout?.AddView(adView);
        }

        protected override void OnDestroy()
        {
            ViewModel.Phases.CollectionChanged -= PhasesOnCollectionChanged;
            base.OnDestroy();
        }

        private void PhasesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first new item is read, so each Add event is expected to carry exactly
                // one phase.
                var vm = (PhaseOverviewViewModel)e.NewItems[0];
                _adapter.AddFragment(new MatchesByPhaseOverview { ViewModel = vm }, vm?.Phase.Phase);
                // Keeps every page alive off screen so swiping never rebuilds a phase's fragment.
                _viewPager.OffscreenPageLimit = _adapter.Count;
            }
            // A Reset, as on refresh, removes every fragment in reverse order and swaps in a fresh
            // adapter so the old pages do not stay attached.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (_adapter.Count == 0)
                    return;

                for (var i = _adapter.Count - 1; i >= 0; i--)
                    FragmentManager.BeginTransaction().Remove(_adapter.GetItem(i)).Commit();

                _adapter = new CustomViewPagerAdapter(FragmentManager);
                _viewPager.Adapter = _adapter;
            }
        }

        protected override int GetLayoutId()
        {
            return Resource.Layout.EditionsOverviewViewPager;
        }

        protected override int GetMenuId()
        {
            return Resource.Menu.EditionOverviewMenu;
        }

        /// <summary>
        /// Back leaves this screen directly instead of paging backwards.
        /// </summary>
        protected override bool ShowPreviousViewPage()
        {
            return false;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;
            if (id == Resource.Id.menu_refresh)
            {
                // Cleared first so that a refresh loads again after an offline attempt.
                ViewModel.IsInitialized = false;
                ViewModel.Load();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public void OnTransitionEnd(Transition transition)
        {
            // Removed first so a later transition cannot trigger a second load.
            Window.EnterTransition.RemoveListener(this);
            ViewModel.Load();
        }

        /// <summary>
        /// Banner ads are paused and resumed with the activity; any AdView child of content_frame
        /// is affected.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            var linearLayout = FindViewById<LinearLayout>(Resource.Id.content_frame);
            for (var i = 0; i < linearLayout.ChildCount; i++)
            {
                (linearLayout.GetChildAt(i) as AdView)?.Pause();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            var linearLayout = FindViewById<LinearLayout>(Resource.Id.content_frame);
            for (var i = 0; i < linearLayout.ChildCount; i++)
            {
                (linearLayout.GetChildAt(i) as AdView)?.Resume();
            }
        }

        public void OnTransitionCancel(Transition transition)
        {
        }

        public void OnTransitionPause(Transition transition)
        {
        }

        public void OnTransitionResume(Transition transition)
        {
        }

        public void OnTransitionStart(Transition transition)
        {
        }
    }
}
