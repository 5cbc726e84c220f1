/*
 * Launcher activity that makes sure MvvmCross setup has run, then opens the dashboard with a scene
 * transition and closes itself.
 */
using Android.App;
using TeltaTia.App.FenbeBex.Droid.Views;
using MvvmCross.Droid.Platform;

namespace TeltaTia.App.FenbeBex.Droid
{
    [Activity
        (MainLauncher = true, 
        Icon = "@mipmap/ic_launcher",
        Label = "FenbeBex",
        Theme = "@style/Theme.Splash",
        NoHistory = true)]
    public class SplashScreen : Activity
    {
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // This runs before base.OnCreate and before the dashboard starts, so the framework is
            // initialized when the dashboard activity is created.
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext)
                .EnsureInitialized();

            base.OnCreate(savedInstanceState);

            var intent = new Android.Content.Intent(this, typeof(DashboardActivity));
            StartActivity
                (intent,
                ActivityOptions.MakeSceneTransitionAnimation(this)
                    .ToBundle());

            // Finishing right away, together with NoHistory, keeps the splash screen off the back
            // stack.
            Finish();
        }
    }
}
