// Stand-in for the host's NSObject: a managed wrapper around a handle of the stand-in runtime.
using System;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.ObjCRuntime {
	public interface INativeObject {
		IntPtr Handle { get; }
	}
}

namespace MonoTouch.Foundation {
	public sealed class NSObjectFlag {
		public static readonly NSObjectFlag Empty = null;
	}

	public class NSObject : INativeObject, IDisposable {
		IntPtr handle;

		public IntPtr Handle {
			get { return handle; }
			set {
				handle = value;
				if (value != IntPtr.Zero)
					NativeRuntime.Register (value, this);
			}
		}

		protected internal bool IsDirectBinding { get; set; }

		// The stand-in keeps one object per handle; a send through SuperHandle uses the Super
		// forms of Messaging, which answer from the native side and never reach a managed override.
		public IntPtr SuperHandle => Handle;

		public virtual IntPtr ClassHandle => Class.GetHandle (GetType ().Name);

		public NSObject ()
			: this (NSObjectFlag.Empty)
		{
			InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.Init), "init");
		}

		public NSObject (NSObjectFlag x)
		{
			Handle = Messaging.IntPtr_objc_msgSend (ClassHandle, Selector.Alloc);
		}

		public NSObject (IntPtr handle)
		{
			Handle = handle;
		}

		protected void InitializeHandle (IntPtr handle, string initSelector)
		{
			if (handle == IntPtr.Zero)
				throw new Exception ("Could not initialize an instance of " + GetType () + ": " + initSelector + " returned nil.");
			Handle = handle;
		}

		protected void MarkDirty ()
		{
		}

		public static bool IsNewRefcountEnabled () => true;

		public override string ToString () => GetType ().Name + " 0x" + Handle.ToString ("x");

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}

	public sealed class NSCoder : NSObject {
		public NSCoder (IntPtr handle) : base (handle) { }
	}

	public class You_Should_Not_Call_base_In_This_Method : Exception {
	}
}
