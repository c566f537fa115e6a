// Stand-in for the host's ObjCRuntime types: selectors and classes are interned names, and
// GetNSObject finds or makes the managed wrapper of a handle of the stand-in runtime.
using System;
using System.Linq;
using System.Reflection;
using MonoTouch.Foundation;

namespace MonoTouch.ObjCRuntime {
	public class Selector {
		public static readonly IntPtr Init = GetHandle ("init");
		public static readonly IntPtr Alloc = GetHandle ("alloc");

		public Selector (string name) { Handle = GetHandle (name); }

		public IntPtr Handle { get; }

		public static IntPtr GetHandle (string name) => NativeRuntime.SelectorHandle (name);
	}

	public static class Class {
		public static IntPtr GetHandle (string name) => NativeRuntime.ClassHandle (name);
	}

	public static class Runtime {
		public static T GetNSObject<T> (IntPtr handle) where T : NSObject => (T) GetINativeObject (handle, typeof (T));

		public static NSObject GetNSObject (IntPtr handle) => GetNSObject<NSObject> (handle);

		public static T GetINativeObject<T> (IntPtr handle, bool owns) where T : class, INativeObject => (T) GetINativeObject (handle, typeof (T));

		// An existing wrapper of a fitting type is reused; otherwise a wrapper is made through the
		// type's handle constructor, or for a protocol interface through its wrapper class.
		public static object GetINativeObject (IntPtr handle, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var existing = NativeRuntime.Managed (handle);
			if (type.IsInstanceOfType (existing))
				return existing;
			if (type.IsInterface) {
				var wrapper = type.GetCustomAttribute<ProtocolAttribute> ()?.WrapperType;
				if (wrapper == null)
					return null;
				type = wrapper;
			}
			if (type.IsAbstract)
				type = typeof (NSObject);
			return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle }, null);
		}
	}
}
