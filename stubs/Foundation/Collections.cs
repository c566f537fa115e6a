// Stand-in for the host's Foundation values and collections: each holds its managed value on the
// native side of the stand-in runtime and converts both ways.
using System;
using System.Collections.Generic;
using System.Linq;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.Foundation {
	public class NSNumber : NSObject {
		public NSNumber (IntPtr handle) : base (handle) { }

		public NSNumber (double value) : base (NativeRuntime.New ("NSNumber", value)) { }

		public double DoubleValue => Convert.ToDouble (NativeRuntime.Get (Handle).Value);

		public override string ToString () => DoubleValue.ToString ();
	}

	public class NSUrl : NSObject {
		public NSUrl (IntPtr handle) : base (handle) { }

		public NSUrl (string url) : base (NativeRuntime.New ("NSURL", url)) { }

		public string AbsoluteString => NativeRuntime.Get (Handle).Value as string;

		public override string ToString () => AbsoluteString;
	}

	public class NSArray : NSObject {
		public NSArray (IntPtr handle) : base (handle) { }

		static IntPtr [] Items (IntPtr handle) => NativeRuntime.Get (handle)?.Value as IntPtr [];

		public static NSArray FromNSObjects (params NSObject [] items)
			=> items == null ? null : new NSArray (NativeRuntime.New ("NSArray", items.Select (i => i.Handle).ToArray ()));

		public static NSArray FromStrings (params string [] items)
			=> items == null ? null : new NSArray (NativeRuntime.New ("NSArray", items.Select (NSString.CreateNative).ToArray ()));

		public static T [] ArrayFromHandle<T> (IntPtr handle) where T : class, INativeObject
			=> Items (handle)?.Select (h => (T) Runtime.GetINativeObject (h, typeof (T))).ToArray ();

		public static string [] StringArrayFromHandle (IntPtr handle) => Items (handle)?.Select (NSString.FromHandle).ToArray ();
	}

	public class NSDictionary : NSObject {
		public NSDictionary (IntPtr handle) : base (handle) { }

		public NSDictionary (NSObject [] keys, NSObject [] values) : base (NativeRuntime.New ("NSDictionary", Pairs (keys, values))) { }

		/// <summary>
		/// Keys become their ToString text and values bare handles, unlike NSDictionary, which
		/// keeps its key objects; keys with equal text make ToDictionary throw.
		/// </summary>
		static Dictionary<string, IntPtr> Pairs (NSObject [] keys, NSObject [] values)
			=> keys.Zip (values).ToDictionary (p => p.First.ToString (), p => p.Second.Handle);

		Dictionary<string, IntPtr> Values => (Dictionary<string, IntPtr>) NativeRuntime.Get (Handle).Value;

		public int Count => Values.Count;

		public NSObject this [string key] => Values.TryGetValue (key, out var h) ? Runtime.GetNSObject (h) : null;
	}

	public class NSMutableDictionary : NSDictionary {
		public NSMutableDictionary (IntPtr handle) : base (handle) { }
	}

	public class NSEnumerator : NSObject {
		public NSEnumerator (IntPtr handle) : base (handle) { }
	}

	public class NSBundle : NSObject {
		public NSBundle (IntPtr handle) : base (handle) { }
	}

	public class NSException : NSObject {
		public NSException (IntPtr handle) : base (handle) { }
	}

	public class NSMutableData : NSObject {
		public NSMutableData (IntPtr handle) : base (handle) { }
	}

	public class NSHttpUrlResponse : NSObject {
		public NSHttpUrlResponse (IntPtr handle) : base (handle) { }
	}

	public class NSMutableUrlRequest : NSObject {
		public NSMutableUrlRequest (IntPtr handle) : base (handle) { }
	}

	public class NSUrlConnection : NSObject {
		public NSUrlConnection (IntPtr handle) : base (handle) { }
	}

	public class NSErrorException : Exception {
		public NSErrorException (NSError error) : base (error?.ToString ()) { Error = error; }

		public NSError Error { get; }
	}
}

namespace MonoTouch.ObjCRuntime {
	using MonoTouch.Foundation;

	// Exported string constants: each holds its own symbol name.
	public static class Dlfcn {
		/// <summary>
		/// Ignores path and mode and returns a fixed handle, instead of loading a library as dlopen
		/// does.
		/// </summary>
		public static IntPtr dlopen (string path, int mode) => NativeRuntime.ClassHandle ("(main program)");

		/// <summary>
		/// Ignores handle and wraps the symbol name itself, where the real call reads the NSString
		/// stored at that symbol.
		/// </summary>
		public static NSString GetStringConstant (IntPtr handle, string symbol) => new NSString (symbol);
	}
}
