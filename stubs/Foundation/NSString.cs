// Stand-in for the host's NSString, NSSet and NSError: each holds its managed value on the native side.
using System;
using System.Linq;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.Foundation {
	public class NSString : NSObject {
		public NSString (IntPtr handle) : base (handle) { }

		public NSString (string value) : base (CreateNative (value)) { }

		public static IntPtr CreateNative (string value) => value == null ? IntPtr.Zero : NativeRuntime.New ("NSString", value);

		public static void ReleaseNative (IntPtr handle) => Messaging.void_objc_msgSend (handle, Selector.GetHandle ("release"));

		public static string FromHandle (IntPtr handle) => NativeRuntime.Get (handle)?.Value as string;

		public override string ToString () => FromHandle (Handle);

		public static implicit operator string (NSString value) => value?.ToString ();
	}

	public class NSSet : NSObject {
		public NSSet (IntPtr handle) : base (handle) { }

		public NSSet (params NSObject [] objects) : base (NativeRuntime.New ("NSSet", objects.Select (o => o.Handle).ToArray ())) { }

		public T [] ToArray<T> () where T : NSObject
			=> ((IntPtr []) NativeRuntime.Get (Handle).Value).Select (Runtime.GetNSObject<T>).ToArray ();
	}

	public class NSError : NSObject {
		public NSError (IntPtr handle) : base (handle) { }

		public NSError (NSString domain, int code, string description) : base (NativeRuntime.New ("NSError"))
		{
			var values = NativeRuntime.Get (Handle).Values;
			values ["domain"] = domain.Handle;
			values ["code"] = code;
			values ["localizedDescription"] = NSString.CreateNative (description);
		}

		public string Domain => NSString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("domain")));

		public int Code => Messaging.int_objc_msgSend (Handle, Selector.GetHandle ("code"));

		public string LocalizedDescription => NSString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.GetHandle ("localizedDescription")));

		public override string ToString () => Domain + " " + Code + ": " + LocalizedDescription;
	}
}
