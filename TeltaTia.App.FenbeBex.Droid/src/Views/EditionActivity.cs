using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.OS;
using Android.Widget;
using TeltaTia.App.FenbeBex.Core.ViewModels;
using TeltaTia.App.FenbeBex.Droid.Controls;

namespace TeltaTia.App.FenbeBex.Droid.Views
{
    [Activity(Icon = "@mipmap/ic_launcher", Theme = "@style/GaldeRoTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.ScreenLayout)]
    public class EditionActivity : BaseActivity<EditionInfoViewModel>
    {
        /// <summary>
        /// Static hand-off set by the screen that starts this activity; it must be set before
        /// launch. A process started again by the system has lost it, and the screen then closes.
        /// </summary>
        public static EditionItemViewModel CurrentEdition { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (CurrentEdition == null)
            {
                Finish();
                return;
            }

            ViewModel.Edition = CurrentEdition;

            Title = CurrentEdition.CompetitionShort;

            var surfaceTypes = Resources.GetStringArray(Resource.Array.SurfaceTypes);

            var tvSurface = FindViewById<TextView>(Resource.Id.edition_surface);
            // SurfaceType is used as an index into the SurfaceTypes string array, so the array
            // order must match the enum order: 0 hard, 1 clay, 2 grass, 3 carpet, 4 mix, as in the
            // switch below.
            tvSurface.Text = surfaceTypes[CurrentEdition.SurfaceType];

            var surfaceTypeImage = FindViewById<ImageView>(Resource.Id.edition_surface_image);
            // A value outside 0 to 4 leaves the image at its layout default.
            switch (CurrentEdition.SurfaceType)
            {
                case 0:
                    surfaceTypeImage.SetImageDrawable(GetDrawable(Resource.Drawable.court_type_hard_overview));
                    break;
                case 1:
                    surfaceTypeImage.SetImageDrawable(GetDrawable(Resource.Drawable.court_type_clay_overview));
                    break;
                case 2:
                    surfaceTypeImage.SetImageDrawable(GetDrawable(Resource.Drawable.court_type_grass_overview));
                    break;
                case 3:
                    surfaceTypeImage.SetImageDrawable(GetDrawable(Resource.Drawable.court_type_carpet_overview));
                    break;
                case 4:
                    surfaceTypeImage.SetImageDrawable(GetDrawable(Resource.Drawable.court_type_mix_overview));
                    break;
            }

            var buttonSinglesMen = FindViewById<Button>(Resource.Id.button_singlesmen);
            // Each button opens the edition overview filtered to one event's phase id, passed on
            // as a string.
            buttonSinglesMen.Click += (sender, args) => Navigate(ViewModel.Edition.EventPhaseIdSinglesMen.ToString());

            var buttonSinglesWomen = FindViewById<Button>(Resource.Id.button_singleswomen);
            buttonSinglesWomen.Click += (sender, args) => Navigate(ViewModel.Edition.EventPhaseIdSinglesWomen.ToString());

            var buttonDoublesMen = FindViewById<Button>(Resource.Id.button_doublesmen);
            buttonDoublesMen.Click += (sender, args) => Navigate(ViewModel.Edition.EventPhaseIdDoublesMen.ToString());

            var buttonDoublesWomen = FindViewById<Button>(Resource.Id.button_doubleswomen);
            buttonDoublesWomen.Click += (sender, args) => Navigate(ViewModel.Edition.EventPhaseIdDoublesWomen.ToString());

            var buttonDoublesMixed = FindViewById<Button>(Resource.Id.button_doublesmixed);
            buttonDoublesMixed.Click += (sender, args) => Navigate(ViewModel.Edition.EventPhaseIdDoublesMixed.ToString());
            
            var linearLayout = FindViewById<LinearLayout>(Resource.Id.content_frame);

            var adView = AdvertisementControl.CreateAdvertisement(this, GetString(Resource.String.Ad_unit_id_banner),
                AdSize.SmartBanner, true);

            linearLayout?.AddView(adView);
        }

        /// <summary>
        /// The edition and phase are handed over through static properties, not intent extras, and
        /// are assigned before StartActivity so the new OnCreate reads them.
        /// </summary>
        private void Navigate(string eventPhaseId)
        {
            var intent = new Intent(this, typeof(EditionOverviewActivity));
            EditionOverviewActivity.CurrentEdition = ViewModel.Edition;
            EditionOverviewActivity.EventPhaseId = eventPhaseId;
            StartActivity(intent, ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());
        }

        protected override int GetLayoutId()
        {
            return Resource.Layout.EditionInformationView;
        }

        protected override int GetMenuId()
        {
            // -1 means this screen shows no options menu.
            return -1;
        }

        /// <summary>
        /// Banner ads follow the activity lifecycle; any AdView child of content_frame is paused
        /// here and resumed in OnResume.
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
    }
}
