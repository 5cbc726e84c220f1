/*
 * Builds a banner AdView from the given unit id and size and starts loading it at once. The view
 * stays hidden until its listener reports a loaded ad and makes it visible. Callers add the
 * returned view to a layout, and the listener keeps a reference to that view so it can toggle it.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Views;

namespace TeltaTia.App.FenbeBex.Droid.Controls
{
    public static class AdvertisementControl
    {
        public static AdView CreateAdvertisement(Context context, string adUnitId, AdSize adSize, bool addTestDevices)
        {
            var ad = new AdView(context);
            ad.AdSize = adSize;
            ad.AdUnitId = adUnitId;

            var adRequest = new AdRequest.Builder();
            if (addTestDevices)
            {
                adRequest.AddTestDevice("TEST_DEVICE_ID_1");
                adRequest.AddTestDevice("TEST_DEVICE_ID_2");
            }
            ad.LoadAd(adRequest.Build());

            // Hidden until OnAdLoaded sets it to Visible, so a pending or failed load takes no
            // space in the layout.
            ad.Visibility = ViewStates.Gone;
            ad.AdListener = new CustomAdListener(ad);

            return ad;
        }
    }

    internal class CustomAdListener : AdListener
    {
        private readonly AdView _ad;
        protected override void Dispose(bool disposing)
        {
            _ad?.Dispose();
            base.Dispose(disposing);
        }

        public CustomAdListener(AdView ad)
            : base()
        {
            _ad = ad;
        }

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();

            _ad.Visibility = ViewStates.Visible;
        }
    }
}
