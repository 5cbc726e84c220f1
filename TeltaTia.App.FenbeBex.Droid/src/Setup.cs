/*
 * Configures MvvmCross for the Android app. It first adds a custom "TextStyle" binding target for
 * TextView on top of the framework's default binding factories. It then registers the settings,
 * device-information and dialog services as lazily built singletons and returns the core
 * application object.
 */
using Android.Content;
using TeltaTia.App.FenbeBex.Core;
using TeltaTia.App.FenbeBex.Droid.Common;
using TeltaTia.App.FenbeBex.Droid.Controls;
using TeltaTia.App.FenbeBex.Droid.Storage;
using TeltaTia.Common.Interfaces;
using TeltaTia.Storage.Interfaces;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;
using MvvmCross.Platform.Core;

namespace TeltaTia.App.FenbeBex.Droid
{
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext)
            : base(applicationContext)
        {
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // The base call runs first so the framework's default target bindings stay in place
            // and the custom factory is added alongside them.
            base.FillTargetFactories(registry);

            // Binding a property named TextStyle on any TextView creates a TextViewStyleBinding
            // for that view.
            registry.RegisterFactory(
                new MvxCustomBindingFactory<Android.Widget.TextView>(
                    "TextStyle", tv => new TextViewStyleBinding(tv)));
        }

        protected override IMvxApplication CreateApp()
        {
            // Each service is built only when it is first resolved, then the same instance is
            // reused.
            Mvx.LazyConstructAndRegisterSingleton
                <ISettings, Settings>();

            Mvx.LazyConstructAndRegisterSingleton
                <IDeviceInformation, DeviceInformation>();

            Mvx.LazyConstructAndRegisterSingleton
                <IUiDialog, UiDialog>();

            return new Core.App();
        }
    }
}
