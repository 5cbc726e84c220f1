using Android.App;
using TeltaTia.App.FenbeBex.Core.ViewModels;

namespace TeltaTia.App.FenbeBex.Droid.Views
{
    /// <summary>
    /// Only the title, the checked drawer item and the view model differ from the other overview
    /// screens.
    /// </summary>
    [Activity(
        Label = "Today's schedule",
        Icon = "@mipmap/ic_launcher",
        Theme = "@style/GaldeRoTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.ScreenLayout)]
    public class TodaysScheduleOverviewActivity : BaseEditionsOverviewActivity<TodaysScheduleOverviewViewModel>
    {
        /// <summary>
        /// Supplies the toolbar title, which BaseActivity applies before the layout is set.
        /// </summary>
        protected override int GetTitleId()
        {
            return Resource.String.TodaysScheduleTitle;
        }

        /// <summary>
        /// Marks the schedule entry in the drawer, so selecting it again is ignored.
        /// </summary>
        protected override int GetNavActionId()
        {
            return Resource.Id.navigation_todaysscheduleoverview;
        }
    }
}
