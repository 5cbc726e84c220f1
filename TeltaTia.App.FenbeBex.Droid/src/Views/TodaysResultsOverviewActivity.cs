using Android.App;
using TeltaTia.App.FenbeBex.Core.ViewModels;

namespace TeltaTia.App.FenbeBex.Droid.Views
{
    [Activity(
        Label = "Today's results",
        Icon = "@mipmap/ic_launcher",
        Theme = "@style/GaldeRoTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.ScreenLayout)]
    public class TodaysResultsOverviewActivity : BaseEditionsOverviewActivity<TodaysResultsOverviewViewModel>
    {
        /// <summary>
        /// Supplies the toolbar title, which BaseActivity applies before the layout is set.
        /// </summary>
        protected override int GetTitleId()
        {
            return Resource.String.TodaysResultsTitle;
        }

        /// <summary>
        /// Marks the results entry in the drawer, so selecting it again is ignored.
        /// </summary>
        protected override int GetNavActionId()
        {
            return Resource.Id.navigation_todaysresultsoverview;
        }
    }
}
