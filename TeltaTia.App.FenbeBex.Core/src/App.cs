/*
 * Configures the MvvmCross application so that startup opens the dashboard view model first.
 */
namespace TeltaTia.App.FenbeBex.Core
{
    using TeltaTia.App.FenbeBex.Core.ViewModels;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;

    public class App : MvxApplication
    {
        public App()
        {
            // The singleton registration makes each lookup of the app start return this one
            // dashboard start.
            Mvx.RegisterSingleton<IMvxAppStart>(
                new MvxAppStart<DashBoardViewModel>());
        }
    }
}
