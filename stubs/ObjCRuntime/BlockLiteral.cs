// Stand-in for the host's block support: a block set up here is kept in a table of live blocks by
// its address, so the stand-in runtime can call it back once when it is passed in a send.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MonoTouch.Foundation;

namespace MonoTouch.ObjCRuntime {
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct BlockLiteral {
		public IntPtr isa;
		public int flags;
		public int reserved;
		public IntPtr invoke;
		public IntPtr block_descriptor;
		public IntPtr local_handle;
		public IntPtr global_handle;

		public void SetupBlock (Delegate trampoline, Delegate userDelegate)
		{
			invoke = Marshal.GetFunctionPointerForDelegate (trampoline);
			local_handle = GCHandle.ToIntPtr (GCHandle.Alloc (userDelegate));
			Blocks.Live [(IntPtr) Unsafe.AsPointer (ref this)] = trampoline;
		}

		public void CleanupBlock ()
		{
			Blocks.Live.Remove ((IntPtr) Unsafe.AsPointer (ref this));
			if (local_handle != IntPtr.Zero)
				GCHandle.FromIntPtr (local_handle).Free ();
			local_handle = IntPtr.Zero;
		}
	}

	public static class Blocks {
		internal static readonly Dictionary<IntPtr, Delegate> Live = new Dictionary<IntPtr, Delegate> ();

		// Calls each live block among the arguments once: object arguments nil, value arguments 0,
		// and the error argument an NSError in domain com.facebook.sdk naming the selector.
		internal static void CallAll (string selector, object [] args)
		{
			foreach (var block in args.OfType<IntPtr> ().Where (Live.ContainsKey).ToList ()) {
				var trampoline = Live [block];
				var ps = trampoline.Method.GetParameters ();
				var values = ps.Select ((p, i) => i == 0 ? block
					: p.Name == "error" ? new NSError (new NSString ("com.facebook.sdk"), 0, "The native call " + selector + " is not available here").Handle
					: p.ParameterType.IsValueType ? Activator.CreateInstance (p.ParameterType) : null).ToArray ();
				trampoline.DynamicInvoke (values);
			}
		}
	}
}
