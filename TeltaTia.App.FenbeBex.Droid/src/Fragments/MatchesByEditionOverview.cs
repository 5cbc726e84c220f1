/*
 * A fragment for one MatchesByEditionViewModel that inflates its bound layout and adds a
 * smart-banner ad to the AdLayout container. It pauses and resumes each AdView in that container
 * along with the fragment's lifecycle. _view is kept from OnCreateView so the lifecycle methods
 * can find the container again.
 */
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using TeltaTia.App.FenbeBex.Droid.Controls;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.FullFragging.Fragments;

namespace TeltaTia.App.FenbeBex.Droid.Fragments
{
    public class MatchesByEditionOverview : MvxFragment<MatchesByEditionViewModel>
    {
        private View _view;
        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            _view = this.BindingInflate(Resource.Layout.MatchesByEditionOverview, container, false);

            // The null-conditional skips the ad when the layout has no AdLayout, and the final
            // true adds the test devices to the request.
            _view.FindViewById<LinearLayout>(Resource.Id.AdLayout)?.AddView(AdvertisementControl.CreateAdvertisement(_view.Context, GetString(Resource.String.GaldeRoAdSmartBanner), AdSize.SmartBanner, true));

            return _view;
        }

        public override void OnPause()
        {
            base.OnPause();

            // Only children that are AdView are paused; the as-cast makes other child views yield
            // null, and they are skipped.
            var adLayout = _view.FindViewById<LinearLayout>(Resource.Id.AdLayout);
            for (var i = 0; i < adLayout.ChildCount; i++)
            {
                (adLayout.GetChildAt(i) as AdView)?.Pause();
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // Mirrors OnPause, so each ad paused there starts running again.
            var adLayout = _view.FindViewById<LinearLayout>(Resource.Id.AdLayout);
            for (var i = 0; i < adLayout.ChildCount; i++)
            {
                (adLayout.GetChildAt(i) as AdView)?.Resume();
            }
        }
    }
}
