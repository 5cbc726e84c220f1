/*
 * Empty class whose base type loads the Json plugin's PluginLoader.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Json;

namespace TeltaTia.App.FenbeBex.Droid.Bootstrap
{
    public class JsonPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
