// Stand-in for Android's content layer (no Android runs here): contexts and intents, the app's
// resources read from its Resources folder and manifest, shared preferences kept in a file, and the
// connectivity service that follows the device's network state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.StandIn;

namespace Android.Content
{
    /// <summary>
    /// Access to the app's resources, services and activities.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";

        public Context ApplicationContext => Application.Context;

        /// <summary>Gets the manifest's package name.</summary>
        public string PackageName => Resources.Manifest.Attribute("package")?.Value;

        public PackageManager PackageManager => new PackageManager();

        public Resources Resources => Resources.Instance;

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public Drawable GetDrawable(int id)
        {
            return Resources.GetDrawable(id);
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            // Only the connectivity name gives a service and any other name gives null, where
            // Android returns the matching system service.
            return name == ConnectivityService ? new ConnectivityManager() : null;
        }

        /// <summary>Starts the intent's activity once the main thread is free.</summary>
        public void StartActivity(Intent intent, Bundle options)
        {
            // The options bundle is ignored, so no scene transition plays; Android animates the
            // start with it.
            Device.Start(intent);
        }
    }

    /// <summary>A context that hands its work to another.</summary>
    public class ContextWrapper : Context
    {
    }

    /// <summary>Flags of an intent.</summary>
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000
    }

    /// <summary>
    /// A request to start an activity, with its extras.
    /// </summary>
    public class Intent
    {
        private readonly Dictionary<string, int> _extras = new Dictionary<string, int>();

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>Gets the activity's class.</summary>
        public Type Component { get; }

        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            _extras[name] = value;
            return this;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return _extras.TryGetValue(name, out var value) ? value : defaultValue;
        }
    }

    /// <summary>The arguments of a dialog button click.</summary>
    public class DialogClickEventArgs : EventArgs
    {
    }

    /// <summary>Typed key/value preferences.</summary>
    public interface ISharedPreferences : IDisposable
    {
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    /// <summary>Changes to preferences, stored together on Commit.</summary>
    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }
}

namespace Android.Content.PM
{
    /// <summary>The configuration changes an activity handles itself.</summary>
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        KeyboardHidden = 0x20,
        ScreenLayout = 0x100,
        ScreenSize = 0x400
    }

    /// <summary>Reads the installed package's information from its manifest.</summary>
    public class PackageManager
    {
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            // packageName and flags are ignored, and the app's own manifest answers for any name;
            // Android throws NameNotFoundException for a package that is not installed.
            var ns = XNamespace.Get(Resources.AndroidNamespace);
            return new PackageInfo { VersionName = Resources.Instance.Manifest.Attribute(ns + "versionName")?.Value };
        }
    }

    /// <summary>An installed package's information.</summary>
    public class PackageInfo
    {
        public string VersionName { get; set; }
    }
}

namespace Android.Content.Res
{
    /// <summary>The device configuration.</summary>
    public class Configuration
    {
    }

    /// <summary>
    /// The app's resources: ids from its Resource class, values, layouts, menus and drawables from its
    /// Resources folder, and its manifest.
    /// </summary>
    public class Resources
    {
        public const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
        private static Resources _instance;
        private readonly Dictionary<int, KeyValuePair<string, string>> _entries = new Dictionary<int, KeyValuePair<string, string>>();
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        private readonly Dictionary<string, string[]> _arrays = new Dictionary<string, string[]>();
        private readonly HashSet<string> _styles = new HashSet<string>();

        private Resources()
        {
            foreach (var type in ResourceClass.GetNestedTypes())
                foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    _entries.TryAdd((int)field.GetValue(null), new KeyValuePair<string, string>(type.Name.ToLowerInvariant(), field.Name));

            // Every folder whose name starts with values is merged, so a qualified folder such as
            // values-fr can overwrite default strings depending on file order; Android uses only
            // the folder that matches the device configuration.
            foreach (var file in Directory.GetFiles(Root, "*.xml", SearchOption.AllDirectories).Where(f => Path.GetFileName(Path.GetDirectoryName(f)).StartsWith("values")))
                foreach (var element in XDocument.Load(file).Root.Elements())
                {
                    var name = element.Attribute("name")?.Value;
                    if (element.Name == "string")
                        _strings[name] = Unescape(element.Value);
                    else if (element.Name == "string-array")
                        _arrays[name] = element.Elements("item").Select(i => Unescape(i.Value)).ToArray();
                    else if (element.Name == "style")
                        _styles.Add(name);
                }

            Manifest = XDocument.Load(Path.Combine(Device.AppDirectory, "Properties", "AndroidManifest.xml")).Root;
        }

        /// <summary>Gets the app's resources.</summary>
        public static Resources Instance => _instance ?? (_instance = new Resources());

        /// <summary>Gets the app's Resource class.</summary>
        internal static Type ResourceClass => Device.App.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);

        /// <summary>Gets the manifest's root element.</summary>
        internal XElement Manifest { get; }

        private static string Root => Path.Combine(Device.AppDirectory, "Resources");

        public string GetString(int id)
        {
            // The framework's OK string is fixed in English here; Android gives it in the device's
            // language.
            if (id == Android.Resource.String.Ok)
                return "OK";
            return Find(_strings, Entry(id, "string"));
        }

        public string[] GetStringArray(int id)
        {
            return Find(_arrays, Entry(id, "array"));
        }

        /// <summary>Gets the name of the resource with the id.</summary>
        public string GetResourceEntryName(int id)
        {
            if (!_entries.TryGetValue(id, out var entry))
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return entry.Value;
        }

        /// <summary>Gets the id of a named resource of the type, ignoring case, or 0.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            return _entries.FirstOrDefault(e => e.Value.Key == defType && string.Equals(e.Value.Value, name, StringComparison.OrdinalIgnoreCase)).Key;
        }

        /// <summary>Gets the path of a layout or menu resource file; a missing one throws.</summary>
        internal string GetXmlPath(int id, string type)
        {
            // Only the unqualified folder of the type is searched; Android can pick a qualified
            // one such as layout-land.
            var path = Path.Combine(Root, type, Entry(id, type).ToLowerInvariant() + ".xml");
            if (!File.Exists(path))
                throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " (" + type + ") has no file " + path);
            return path;
        }

        /// <summary>Resolves @string/ references; other text is returned as it is.</summary>
        internal string ResolveText(string value)
        {
            if (value == null || !value.StartsWith("@string/"))
                return value;
            return Find(_strings, value.Substring("@string/".Length));
        }

        /// <summary>Resolves a reference such as @+id/name or @layout/name to its id; a missing one throws.</summary>
        public int ResolveId(string reference)
        {
            var parts = reference.TrimStart('@', '+').Split('/');
            var id = GetIdentifier(parts[1], parts[0], null);
            if (id == 0)
                throw new NotFoundException("No resource " + reference);
            return id;
        }

        /// <summary>Checks that a @style/ or @mipmap/ reference names a resource of the app.</summary>
        internal void Check(string reference)
        {
            if (reference == null)
                return;
            var parts = reference.TrimStart('@').Split('/');
            var found = parts[0] == "style" ? _styles.Contains(parts[1]) : FindFile(parts[0], parts[1]) != null;
            if (!found)
                throw new NotFoundException("No resource " + reference);
        }

        internal Drawable GetDrawable(int id)
        {
            var name = Entry(id, "drawable");
            if (FindFile("drawable", name) == null)
                throw new NotFoundException("Drawable resource " + name + " has no file");
            return new Drawable(name);
        }

        private static string FindFile(string type, string name)
        {
            return Directory.GetDirectories(Root, type + "*").SelectMany(d => Directory.GetFiles(d, name.ToLowerInvariant() + ".*")).FirstOrDefault();
        }

        private string Entry(int id, string type)
        {
            if (!_entries.TryGetValue(id, out var entry) || entry.Key != type)
                throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " is no " + type);
            return entry.Value;
        }

        private static T Find<T>(Dictionary<string, T> values, string name)
        {
            if (!values.TryGetValue(name, out var value))
                throw new NotFoundException("Resource " + name + " is not in Resources/values");
            return value;
        }

        private static string Unescape(string text)
        {
            return text.Replace("\\'", "'").Replace("\\\"", "\"");
        }

        /// <summary>Thrown for a resource the app does not hold.</summary>
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android.Preferences
{
    /// <summary>
    /// The app's default shared preferences, kept as Android keeps them: one XML file in the
    /// device's data folder.
    /// </summary>
    public static class PreferenceManager
    {
        private static readonly object Lock = new object();
        private static Dictionary<string, object> _values;

        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return new SharedPreferences(Path.Combine(Device.DataDirectory, "shared_prefs", context.PackageName + "_preferences.xml"));
        }

        private sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
        {
            private readonly string _path;
            private readonly List<Action<Dictionary<string, object>>> _changes = new List<Action<Dictionary<string, object>>>();

            public SharedPreferences(string path)
            {
                _path = path;
                lock (Lock)
                {
                    if (_values == null)
                        _values = File.Exists(path)
                            ? XDocument.Load(path).Root.Elements().ToDictionary(e => e.Attribute("name").Value, Read)
                            : new Dictionary<string, object>();
                }
            }

            public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
            public int GetInt(string key, int defValue) => Get(key, defValue);
            public long GetLong(string key, long defValue) => Get(key, defValue);
            public float GetFloat(string key, float defValue) => Get(key, defValue);
            public string GetString(string key, string defValue) => Get(key, defValue);
            /// <summary>
            /// Edit returns this object, so every editor taken from one preferences object shares
            /// one list of pending changes; Android gives a new editor on each call.
            /// </summary>
            public ISharedPreferencesEditor Edit() => this;
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            /// <summary>
            /// A null string is stored as a value, whereas Android treats PutString with null as a
            /// removal of the key.
            /// </summary>
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);

            public ISharedPreferencesEditor Remove(string key)
            {
                _changes.Add(values => values.Remove(key));
                return this;
            }

            public bool Commit()
            {
                lock (Lock)
                {
                    _changes.ForEach(change => change(_values));
                    _changes.Clear();
                    Directory.CreateDirectory(Path.GetDirectoryName(_path));
                    new XDocument(new XElement("map", _values.Select(Write))).Save(_path);
                }
                return true;
            }

            private ISharedPreferencesEditor Put(string key, object value)
            {
                _changes.Add(values => values[key] = value);
                return this;
            }

            private static T Get<T>(string key, T defValue)
            {
                lock (Lock)
                {
                    // A value stored as another type throws, as Android's ClassCastException does.
                    return _values.TryGetValue(key, out var value) ? (T)value : defValue;
                }
            }

            private static object Read(XElement element)
            {
                var value = element.Attribute("value")?.Value;
                switch (element.Name.LocalName)
                {
                    case "boolean": return bool.Parse(value);
                    case "int": return int.Parse(value, CultureInfo.InvariantCulture);
                    case "long": return long.Parse(value, CultureInfo.InvariantCulture);
                    case "float": return float.Parse(value, CultureInfo.InvariantCulture);
                    default: return element.Value;
                }
            }

            private static XElement Write(KeyValuePair<string, object> pair)
            {
                var name = new XAttribute("name", pair.Key);
                switch (pair.Value)
                {
                    case string text: return new XElement("string", name, text);
                    case bool flag: return new XElement("boolean", name, new XAttribute("value", flag ? "true" : "false"));
                    default:
                        var tag = pair.Value is int ? "int" : pair.Value is long ? "long" : "float";
                        return new XElement(tag, name, new XAttribute("value", Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
                }
            }
        }
    }
}

namespace Android.Net
{
    /// <summary>Reports the active network: connected unless the device is offline.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => Device.Online ? new NetworkInfo() : null;
    }

    /// <summary>A network's state.</summary>
    public class NetworkInfo
    {
        /// <summary>
        /// Always true, so offline shows only as a null ActiveNetworkInfo; Android can report an
        /// active network that is still connecting.
        /// </summary>
        public bool IsConnected => true;
    }
}
