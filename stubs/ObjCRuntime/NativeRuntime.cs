// Stand-in for the Objective-C runtime and the native Facebook SDK, which do not run here.
// A native object is its class name plus a bag of values and a retain count. Every send is recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MonoTouch.Foundation;

namespace MonoTouch.ObjCRuntime {
	public sealed class NativeObject {
		public string ClassName;
		public bool IsClass;
		public object Value;
		public int RetainCount = 1;
		public readonly Dictionary<string, object> Values = new Dictionary<string, object> ();
	}

	public sealed class SentMessage {
		public string Receiver;
		public string Selector;
		public object [] Arguments;
		internal string Shown;
		public override string ToString () => Receiver + " " + Selector + " (" + Shown + ")";
	}

	public static class NativeRuntime {
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, NativeObject> objects = new Dictionary<IntPtr, NativeObject> ();
		static readonly Dictionary<IntPtr, NSObject> managed = new Dictionary<IntPtr, NSObject> ();
		static readonly Dictionary<string, IntPtr> names = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<IntPtr, string> selectors = new Dictionary<IntPtr, string> ();
		static long next = 0x10000;

		public static readonly List<SentMessage> Sends = new List<SentMessage> ();

		static IntPtr NextHandle () => new IntPtr (next += 16);

		public static IntPtr New (string className, object value = null)
		{
			lock (gate) {
				var handle = NextHandle ();
				objects [handle] = new NativeObject { ClassName = className, Value = value };
				return handle;
			}
		}

		public static NativeObject Get (IntPtr handle)
		{
			lock (gate)
				return objects.TryGetValue (handle, out var o) ? o : null;
		}

		// A name is given one handle, made on first use.
		static IntPtr Intern (string key, Action<IntPtr> made)
		{
			lock (gate) {
				if (!names.TryGetValue (key, out var handle)) {
					names [key] = handle = NextHandle ();
					made (handle);
				}
				return handle;
			}
		}

		public static IntPtr SelectorHandle (string name) => Intern ("sel:" + name, handle => selectors [handle] = name);

		public static string SelectorName (IntPtr handle)
		{
			lock (gate)
				return selectors.TryGetValue (handle, out var name) ? name : null;
		}

		public static IntPtr ClassHandle (string name)
			=> Intern ("class:" + name, handle => objects [handle] = new NativeObject { ClassName = name, IsClass = true });

		public static void Register (IntPtr handle, NSObject obj)
		{
			lock (gate)
				managed.TryAdd (handle, obj);
		}

		public static NSObject Managed (IntPtr handle)
		{
			lock (gate)
				return managed.TryGetValue (handle, out var o) ? o : null;
		}

		// The value bag's key for a selector part: "setFoo:" and "isFoo" both name "foo"; a name that
		// starts with two capitals keeps its case, as key-value coding does ("setHTTPMethod:").
		static string Key (string part, string prefix)
		{
			part = part.Substring (prefix.Length);
			if (part.Length == 0 || part.Length > 1 && char.IsUpper (part [0]) && char.IsUpper (part [1]))
				return part;
			return char.ToLowerInvariant (part [0]) + part.Substring (1);
		}

		public static object Send (IntPtr receiver, IntPtr selector, bool super, params object [] args)
		{
			var sel = SelectorName (selector) ?? "";
			var target = Get (receiver);
			if (target == null)
				return null;
			lock (gate)
				Sends.Add (new SentMessage { Receiver = target.ClassName, Selector = sel, Arguments = args, Shown = string.Join (", ", args.Select (Show)) });

			var obj = super ? null : Managed (receiver);
			if (obj != null && ManagedMember (obj.GetType (), sel) is MethodInfo method)
				return CallManaged (obj, method, args);

			var parts = sel.Split (':');
			switch (sel) {
			case "alloc":
			case "new":
				return target.IsClass ? New (target.ClassName) : IntPtr.Zero;
			case "retain":
				target.RetainCount++;
				return receiver;
			case "release":
				if (--target.RetainCount <= 0)
					lock (gate) objects.Remove (receiver);
				return null;
			case "retainCount":
				return (uint) target.RetainCount;
			case "init":
				return receiver;
			}
			if (args.Length == 1 && sel.StartsWith ("set") && parts.Length == 2) {
				Store (target, Key (parts [0], "set"), args [0]);
				return null;
			}
			if (args.Length == 0) {
				lock (gate) {
					if (target.Values.TryGetValue (sel, out var v))
						return v;
					if (sel.StartsWith ("is") && target.Values.TryGetValue (Key (sel, "is"), out v))
						return v;
				}
				return null;
			}
			for (int i = 0; i < args.Length; i++)
				Store (target, i == 0 && sel.StartsWith ("initWith") ? Key (parts [0], "initWith") : parts [i], args [i]);
			Blocks.CallAll (sel, args);
			return sel.StartsWith ("init") ? receiver : null;
		}

		// An argument as a reader knows it: a value object's value, another object's class, a block.
		static string Show (object arg)
		{
			if (!(arg is IntPtr handle))
				return arg?.ToString () ?? "nil";
			if (handle == IntPtr.Zero)
				return "nil";
			var o = Get (handle);
			if (o?.Value is IntPtr [] items)
				return "[" + string.Join (", ", items.Select (i => Show (i))) + "]";
			return o?.Value is string text ? "\"" + text + "\"" : o?.Value?.ToString () ?? o?.ClassName ?? (Blocks.Live.ContainsKey (handle) ? "block" : handle.ToString ());
		}

		// A stored object is retained, as a native strong or copied property would be.
		static void Store (NativeObject target, string key, object value)
		{
			if (value is IntPtr handle && Get (handle) is NativeObject stored)
				stored.RetainCount++;
			lock (gate)
				target.Values [key] = value;
		}

		// The managed member that a native message reaches: an [Export] of a class that is not a
		// bound native class or model (those are only wrappers around the native side).
		static MethodInfo ManagedMember (Type type, string sel)
		{
			for (var t = type; t != null && t != typeof (NSObject); t = t.BaseType) {
				var register = t.GetCustomAttribute<RegisterAttribute> (false);
				if (register != null && register.IsWrapper)
					return null;
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				foreach (var m in t.GetMethods (flags))
					if (m.GetCustomAttribute<ExportAttribute> (true)?.Selector == sel
					    || m.GetBaseDefinition ().GetCustomAttribute<ExportAttribute> (true)?.Selector == sel)
						return m;
				foreach (var p in t.GetProperties (flags))
					if ((p.GetMethod?.GetCustomAttribute<ExportAttribute> (true)?.Selector ?? p.GetCustomAttribute<ExportAttribute> (true)?.Selector) == sel)
						return p.GetMethod;
			}
			return null;
		}

		static object CallManaged (NSObject obj, MethodInfo method, object [] args)
		{
			var ps = method.GetParameters ();
			var values = ps.Select ((p, i) => ToManaged (i < args.Length ? args [i] : null, p.ParameterType)).ToArray ();
			return ToNative (method.Invoke (obj, values));
		}

		public static object ToManaged (object value, Type type)
		{
			if (value is IntPtr handle && type != typeof (IntPtr)) {
				if (type == typeof (string))
					return NSString.FromHandle (handle);
				if (typeof (INativeObject).IsAssignableFrom (type) || type.IsInterface)
					return Runtime.GetINativeObject (handle, type);
				return type.IsValueType ? Activator.CreateInstance (type) : null;
			}
			if (value == null)
				return type.IsValueType ? Activator.CreateInstance (type) : null;
			if (type.IsInstanceOfType (value))
				return value;
			if (type.IsEnum)
				return Enum.ToObject (type, value);
			return Convert.ChangeType (value, type);
		}

		public static object ToNative (object value)
		{
			switch (value) {
			case null: return null;
			case INativeObject n: return n.Handle;
			case string s: return NSString.CreateNative (s);
			default: return value;
			}
		}

		// Converts an answer to the return type of a msgSend signature.
		public static T As<T> (object value)
		{
			if (value is T t)
				return t;
			if (value == null)
				return default (T);
			if (typeof (T) == typeof (IntPtr))
				return (T) (object) (value is bool b ? new IntPtr (b ? 1 : 0) : new IntPtr (Convert.ToInt64 (value)));
			if (value is IntPtr p)
				value = p.ToInt64 ();
			if (typeof (T) == typeof (bool))
				return (T) (object) (Convert.ToInt64 (value) != 0);
			if (typeof (T).IsPrimitive)
				return (T) Convert.ChangeType (value, typeof (T));
			return default (T);
		}
	}
}
