using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;

namespace FenbeBex.Tests.Jobs
{
    /// <summary>
    /// Runs the stand-in device in this process, in a load context of its own, so a test can reach
    /// the set-up app's objects; each instance is a freshly started phone.
    /// </summary>
    internal sealed class IsolatedPhone : AssemblyLoadContext
    {
        private readonly Type _phone;

        public IsolatedPhone()
        {
            _phone = LoadFromAssemblyPath(Path.Combine(PhoneProcess.DeviceDirectory, "AndroidDevice.dll")).GetType("AndroidDevice.Phone");
            Screen = (string)_phone.GetMethod("Launch").Invoke(null, null);
        }

        public string Screen { get; private set; }

        public string Do(string gesture)
        {
            return Screen = (string)_phone.GetMethod("Do").Invoke(null, new object[] { gesture });
        }

        /// <summary>Finds a type of the app or the stand-ins by its full name.</summary>
        public Type Type(string fullName)
        {
            return Assemblies.Select(a => a.GetType(fullName)).First(t => t != null);
        }

        /// <summary>Resolves a service registered in the app's container.</summary>
        public dynamic Resolve(string interfaceName)
        {
            return Type("MvvmCross.Platform.Mvx").GetMethod("Resolve").MakeGenericMethod(Type(interfaceName)).Invoke(null, null);
        }

        /// <summary>Runs the function on the device's main thread.</summary>
        public dynamic Run(Func<object> function)
        {
            return Type("Android.StandIn.Device").GetMethod("Run").MakeGenericMethod(typeof(object)).Invoke(null, new object[] { function });
        }

        /// <summary>Gets the device's activities, from the bottom of the stack to the top.</summary>
        public dynamic[] Activities => ((System.Collections.IEnumerable)Type("Android.StandIn.Device").GetProperty("Activities").GetValue(null)).Cast<dynamic>().ToArray();

        protected override Assembly Load(AssemblyName name)
        {
            var path = Path.Combine(PhoneProcess.DeviceDirectory, name.Name + ".dll");
            return File.Exists(path) ? LoadFromAssemblyPath(path) : null;
        }
    }
}
