// Stand-in for the Java bridge types of Xamarin.Android (no Android runs here).
using System;

namespace Java.Lang
{
    /// <summary>
    /// Base of the Java-backed types; disposing releases nothing here.
    /// </summary>
    public class Object : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>A character sequence.</summary>
    public interface ICharSequence
    {
    }

    /// <summary>A Java string.</summary>
    public sealed class String : Object, ICharSequence
    {
        private readonly string _value;

        public String(string value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value;
        }
    }
}

namespace Android.Runtime
{
    /// <summary>
    /// Hands the app's resource ids to the libraries, through the app's Resource.UpdateIdValues.
    /// </summary>
    public static class ResourceIdManager
    {
        private static bool _updated;

        /// <summary>Runs the app's Resource.UpdateIdValues once.</summary>
        public static void UpdateIdValues()
        {
            if (_updated || Android.StandIn.Device.App == null)
                return;
            _updated = true;
            Android.Content.Res.Resources.ResourceClass.GetMethod("UpdateIdValues")?.Invoke(null, null);
        }
    }
}

namespace Android
{
    /// <summary>The framework's own resources.</summary>
    public static class Resource
    {
        /// <summary>The framework's strings.</summary>
        public static class String
        {
            public const int Ok = 17039370;
        }

        /// <summary>The framework's ids.</summary>
        public static class Id
        {
            public const int Home = 16908332;
        }
    }
}
