using Android.App;
using Android.OS;
using Android.Widget;
using AndroidAboutPage;

namespace TeltaTia.App.FenbeBex.Droid.Views
{
    [Activity(Icon = "@mipmap/ic_launcher", Theme = "@style/GaldeRoTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.ScreenLayout)]
    public class AboutActivity : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Flags 0 asks only for basic package info, which is enough to read VersionName.
            var info = PackageManager.GetPackageInfo(PackageName, 0);

            var versionElement = new Element
            {
                Title = $"Version {info.VersionName}"
            };

            // Left-to-right layout is forced; all entries are appended to content_frame, which the
            // AboutActivity layout must contain.
            var aboutPage = new AboutPage(this)
                .IsRTL(false)
                .SetImage(Resource.Drawable.icon_128)
                .SetDescription(GetString(Resource.String.AboutPageDescription))
                .AddItem(versionElement)
                .AddEmail("support@company.example")
                .AddWebsite("http://www.company.example")
                .AddPlayStore(PackageName)
                .AddTwitter("examplecompany")
                .AddInstagram("examplecompany")
                .AddFacebook("examplepage");

            var linearLayout = FindViewById<LinearLayout>(Resource.Id.content_frame);
            linearLayout.AddView(aboutPage.Create());
        }

        protected override int GetLayoutId()
        {
            return Resource.Layout.AboutActivity;
        }

        protected override int GetNavActionId()
        {
            return Resource.Id.navigation_about;
        }

        protected override int GetTitleId()
        {
            return Resource.String.AboutPageTitle;
        }
    }
}
