/*
 * A generic activity that shows the editions of a BaseEditionsOverviewViewModel as tabs of
 * MatchesByEditionOverview fragments. Loading waits until the window's enter transition ends. Each
 * Add event on Editions appends one fragment, and a Reset event removes every fragment and
 * installs a fresh adapter. Swiping writes the matching edition back to SelectedItem, so page
 * positions and Editions indexes must stay in the same order.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Transitions;
using Android.Views;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using TeltaTia.App.FenbeBex.Droid.Controls;
using TeltaTia.App.FenbeBex.Droid.Fragments;
using System.Linq;
using Android.Support.V7.Widget;
using System.Collections.Specialized;

namespace TeltaTia.App.FenbeBex.Droid.Views
{
    [Activity(Theme="@style/GaldeRoTheme", ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class BaseEditionsOverviewActivity<T> : BaseActivity<T>, Transition.ITransitionListener where T : BaseEditionsOverviewViewModel
    {
        private CustomViewPagerAdapter _adapter;
        private ViewPager _viewPager;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // This listener triggers the first Load, in OnTransitionEnd.
            Window.EnterTransition.AddListener(this);

            _viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);

            _adapter = new CustomViewPagerAdapter(FragmentManager);
            _viewPager.Adapter = _adapter;
            // The page position indexes Editions directly, which relies on the adapter holding the
            // fragments in the same order as Editions.
            _viewPager.PageSelected += (sender, args) => ViewModel.SelectedItem = ViewModel.Editions[args.Position];
            // The handler is removed again in OnDestroy, so the view model does not keep calling
            // into a destroyed activity.
            ViewModel.Editions.CollectionChanged += EditionsOnCollectionChanged;
            
            var tabLayout = FindViewById<TabLayout>(Resource.Id.TabLayout);
            tabLayout.SetupWithViewPager(_viewPager);
        }

        protected override void OnDestroy()
        {
            ViewModel.Editions.CollectionChanged -= EditionsOnCollectionChanged;
            base.OnDestroy();
        }

        private void EditionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first new item is read, so each Add event must carry a single edition;
                // its Title becomes the tab label.
                _adapter.AddFragment(new MatchesByEditionOverview { ViewModel = e.NewItems[0] as MatchesByEditionViewModel }, (e.NewItems[0] as MatchesByEditionViewModel)?.Title);

                // Setting the limit to the page count keeps every fragment alive while the user
                // swipes.
                _viewPager.OffscreenPageLimit = _adapter.Count;

                // When the first edition arrives it is selected explicitly, without waiting for a
                // page change.
                if (_adapter.Count == 1)
                {
                    ViewModel.SelectedItem = ViewModel.Editions.First();
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                if (_adapter.Count == 0)
                {
                    return;
                }

                // Each fragment is removed from the FragmentManager before the adapter is
                // replaced, so the new adapter starts with no pages.
                for (var i = _adapter.Count - 1; i >= 0; i--)
                {
                    FragmentManager.BeginTransaction().Remove(_adapter.GetItem(i)).Commit();
                }
                _adapter = new CustomViewPagerAdapter(FragmentManager);
                _viewPager.Adapter = _adapter;
            }
        }

        protected override int GetLayoutId()
        {
            return Resource.Layout.EditionsOverview;
        }

        protected override int GetMenuId()
        {
            return Resource.Menu.Help;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var itemId = item.ItemId;
            if (itemId == Resource.Id.action_reset)
            {
                // Here the reset item only reloads, without calling Reset on the view model.
                ViewModel.Load();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public void OnTransitionEnd(Transition transition)
        {
            // The listener is removed first, so later transitions do not trigger another load.
            Window.EnterTransition.RemoveListener(this);
            ViewModel.Load();
        }
        public void OnTransitionCancel(Transition transition) {}
        public void OnTransitionPause(Transition transition) {}
        public void OnTransitionResume(Transition transition) {}
        public void OnTransitionStart(Transition transition) {}
    }
}
