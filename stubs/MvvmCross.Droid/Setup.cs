// Stand-in for MvvmCross's Android setup and plugins (MvvmCross is not served here): the app's Setup
// is found and initialized once - the main-thread dispatcher, the app, the plugin bootstraps of the
// app's assembly, the target bindings and the Core assembly's value converters by name.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Binding.Droid.Target;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;
using MvvmCross.Platform.UI;

namespace MvvmCross.Droid.Platform
{
    /// <summary>
    /// Base of the app's Setup: initializes MvvmCross for the app.
    /// </summary>
    public abstract class MvxAndroidSetup
    {
        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        protected Context ApplicationContext { get; }

        internal void Initialize()
        {
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(new MainThreadDispatcher());
            var app = CreateApp();
            new MvxBootstrapRunner().Run(GetType().Assembly);
            FillTargetFactories(MvxBindingRegistry.Targets);
            foreach (var type in app.GetType().Assembly.GetTypes().Where(t => typeof(IMvxValueConverter).IsAssignableFrom(t) && !t.IsAbstract))
                MvxBindingRegistry.Converters[Name(type)] = (IMvxValueConverter)Activator.CreateInstance(type);
        }

        /// <summary>Registers target bindings; the defaults bind view properties by name.</summary>
        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }

        /// <summary>Registers the app's services and builds the app.</summary>
        protected abstract IMvxApplication CreateApp();

        private static string Name(Type converter)
        {
            foreach (var suffix in new[] { "ValueConverter", "Converter" })
                if (converter.Name.EndsWith(suffix))
                    return converter.Name.Substring(0, converter.Name.Length - suffix.Length);
            return converter.Name;
        }

        private sealed class MainThreadDispatcher : IMvxMainThreadDispatcher
        {
            public bool RequestMainThreadAction(Action action)
            {
                if (Looper.MyLooper() == Looper.MainLooper)
                    action();
                else
                    new Handler(Looper.MainLooper).Post(action);
                return true;
            }
        }
    }

    /// <summary>
    /// Keeps the one setup of the app and initializes it once.
    /// </summary>
    public class MvxAndroidSetupSingleton
    {
        private static readonly object Lock = new object();
        private static MvxAndroidSetupSingleton _instance;
        private readonly Context _applicationContext;
        private bool _initialized;

        private MvxAndroidSetupSingleton(Context applicationContext)
        {
            _applicationContext = applicationContext;
        }

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            lock (Lock)
                return _instance ?? (_instance = new MvxAndroidSetupSingleton(applicationContext));
        }

        /// <summary>Finds the app's Setup class and initializes it, once.</summary>
        public void EnsureInitialized()
        {
            lock (Lock)
            {
                if (_initialized)
                    return;
                var setupType = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                    .First(t => t.IsSubclassOf(typeof(MvxAndroidSetup)) && !t.IsAbstract);
                ((MvxAndroidSetup)Activator.CreateInstance(setupType, _applicationContext)).Initialize();
                _initialized = true;
            }
        }
    }
}

namespace MvvmCross.Platform.Platform
{
    /// <summary>An action run at start-up.</summary>
    public interface IMvxBootstrapAction
    {
        void Run();
    }

    /// <summary>Runs the bootstrap actions declared in an assembly.</summary>
    public class MvxBootstrapRunner
    {
        public void Run(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t) && !t.IsAbstract))
                ((IMvxBootstrapAction)Activator.CreateInstance(type)).Run();
        }
    }
}

namespace MvvmCross.Platform.Plugins
{
    /// <summary>Loads a plugin.</summary>
    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    /// <summary>A bootstrap action that loads the plugin of its loader.</summary>
    public class MvxPluginBootstrapAction<TPluginLoader> : IMvxBootstrapAction where TPluginLoader : IMvxPluginLoader, new()
    {
        public void Run()
        {
            new TPluginLoader().EnsureLoaded();
        }
    }
}

namespace MvvmCross.Plugins.Color
{
    /// <summary>The Color plugin: binds colours to a TextView's "TextColor".</summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            MvxBindingRegistry.Targets.RegisterFactory(new MvxCustomBindingFactory<TextView>("TextColor", view => new TextColorBinding(view)));
        }

        private sealed class TextColorBinding : MvxAndroidTargetBinding
        {
            public TextColorBinding(TextView target) : base(target)
            {
            }

            public override Type TargetType => typeof(MvxColor);

            protected override void SetValueImpl(object target, object value)
            {
                if (value is MvxColor color)
                    ((TextView)target).SetTextColor(new Android.Graphics.Color(color.R, color.G, color.B, color.A));
            }
        }
    }
}

namespace MvvmCross.Plugins.Json
{
    /// <summary>The Json plugin; nothing here reads JSON through it, so loading registers nothing.</summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
        }
    }
}

namespace MvvmCross.Plugins.Visibility
{
    /// <summary>The Visibility plugin: the "Visibility" converter, true or non-null showing a view.</summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            MvxBindingRegistry.Converters["Visibility"] = new VisibilityConverter();
        }

        private sealed class VisibilityConverter : IMvxValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return (value is bool shown ? shown : value != null) ? ViewStates.Visible : ViewStates.Gone;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
