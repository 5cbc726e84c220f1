using Android.App;
using TeltaTia.App.FenbeBex.Core.ViewModels;

namespace TeltaTia.App.FenbeBex.Droid.Views
{
    [Activity(
        Label = "Live scores",
        Icon = "@mipmap/ic_launcher",
        Theme = "@style/GaldeRoTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.ScreenLayout)]
    public class LiveScoresOverviewActivity : BaseEditionsOverviewActivity<LiveScoresOverviewViewModel>
    {
        /// <summary>
        /// Supplies the toolbar title, which BaseActivity applies before the layout is set.
        /// </summary>
        protected override int GetTitleId()
        {
            return Resource.String.LiveScoresTitle;
        }

        /// <summary>
        /// Marks the live scores entry in the drawer, so selecting it again is ignored.
        /// </summary>
        protected override int GetNavActionId()
        {
            return Resource.Id.navigation_livescoresoverview;
        }
    }
}
