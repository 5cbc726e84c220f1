/*
 * Empty class whose base type loads the Color plugin's PluginLoader.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Color;

namespace TeltaTia.App.FenbeBex.Droid.Bootstrap
{
    public class ColorPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
