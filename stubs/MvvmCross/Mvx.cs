// Stand-in for MvvmCross's IoC container (MvvmCross is not served here): singletons registered by
// instance or constructed lazily, resolved by type, and IocConstruct filling constructor parameters
// from the registrations.
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace MvvmCross.Platform
{
    /// <summary>
    /// The application's service locator.
    /// </summary>
    public static class Mvx
    {
        private static readonly ConcurrentDictionary<Type, Lazy<object>> Singletons = new ConcurrentDictionary<Type, Lazy<object>>();

        /// <summary>
        /// Registers the instance as the singleton of TInterface.
        /// </summary>
        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
        {
            Singletons[typeof(TInterface)] = new Lazy<object>(() => instance);
        }

        /// <summary>
        /// Registers TType as the singleton of TInterface, constructed on its first resolve.
        /// </summary>
        public static void LazyConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            Singletons[typeof(TInterface)] = new Lazy<object>(() => IocConstruct(typeof(TType)));
        }

        /// <summary>
        /// Resolves the singleton of T; throws when none is registered.
        /// </summary>
        public static T Resolve<T>() where T : class
        {
            if (TryResolve(out T service))
                return service;
            throw new InvalidOperationException("No registration for " + typeof(T).FullName);
        }

        /// <summary>
        /// Resolves the singleton of T when one is registered.
        /// </summary>
        public static bool TryResolve<T>(out T service) where T : class
        {
            service = Singletons.TryGetValue(typeof(T), out var entry) ? (T)entry.Value : null;
            return service != null;
        }

        /// <summary>
        /// Constructs T, filling its constructor parameters from the registrations.
        /// </summary>
        public static T IocConstruct<T>() where T : class
        {
            return (T)IocConstruct(typeof(T));
        }

        /// <summary>
        /// Constructs the type through the public constructor with the most parameters that can all
        /// be resolved.
        /// </summary>
        public static object IocConstruct(Type type)
        {
            foreach (var constructor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = constructor.GetParameters();
                if (parameters.All(p => Singletons.ContainsKey(p.ParameterType)))
                    return constructor.Invoke(parameters.Select(p => Singletons[p.ParameterType].Value).ToArray());
            }
            throw new InvalidOperationException("Cannot construct " + type.FullName + ": a constructor parameter is not registered");
        }
    }
}
