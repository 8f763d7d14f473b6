// Stand-in of Mono.Android's Java bridge types (Java.Lang, Java.Interop, Android.Runtime) for the
// stand-in Android device; not the real binding.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        internal object Wrapped;
        public Object() { }
        internal static Object Wrap(object o) => o as Object ?? new Object { Wrapped = o };
        public static implicit operator Object(int value) => Wrap(value);
        public static explicit operator int(Object value) => (int)value.Wrapped;
        public override string ToString() => Wrapped != null ? Wrapped.ToString() : base.ToString();
        public virtual void Dispose() { }
    }

    public class Class : Object
    {
        public Type Type { get; private set; }
        public static Class FromType(Type type) => new Class { Type = type };
        public string Name => Type.FullName;
    }

    public class RuntimeException : System.Exception
    {
        public RuntimeException(string message) : base(message) { }
    }
}

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly List<(string Package, Converter<string, Type> Lookup)> packages = new List<(string, Converter<string, Type>)>();

        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            lock (packages)
                for (int i = 0; i < packageNames.Length; i++)
                    packages.Add((packageNames[i], lookups[i]));
        }

        /// <summary>Each mapping is "java/Name:Managed.Name"; returns the managed name of javaType or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
            {
                int colon = m.IndexOf(':');
                if (colon > 0 && m.Substring(0, colon) == javaType)
                    return m.Substring(colon + 1);
            }
            return null;
        }

        /// <summary>Finds the managed type registered for a Java class name ("a/b/C" or "a.b.C").</summary>
        public static Type GetJavaToManagedType(string javaClass)
        {
            javaClass = javaClass.Replace('.', '/');
            int slash = javaClass.LastIndexOf('/');
            if (slash < 0) return null;
            var package = javaClass.Substring(0, slash);
            lock (packages)
                return packages.Where(p => p.Package == package).Select(p => p.Lookup(javaClass)).FirstOrDefault(t => t != null);
        }
    }
}

namespace Android.Runtime
{
    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e) { Exception = e; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        internal static void RaiseUnhandled(Exception e) => UnhandledExceptionRaiser?.Invoke(null, new RaiseThrowableEventArgs(e));
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
