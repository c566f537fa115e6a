/*
 * Presents a raw native delegate pointer as an IFBUserSettingsDelegate, so the extension methods
 * can message it. The wrapper holds one retain on that object, taken at construction unless the
 * caller already owns one, and it gives up that retain once, through Dispose or the finalizer.
 */
using System;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
namespace MonoTouch.FacebookConnect
{
	internal sealed class FBUserSettingsDelegateWrapper : IFBUserSettingsDelegate, INativeObject, IDisposable, IFBViewControllerDelegate
	{
		/// <summary>
		/// Holds the native object pointer. It is zero once the wrapper has released it.
		/// </summary>
		IntPtr handle;
		/// <summary>
		/// Treats the handle as not owned, so the wrapper takes its own retain.
		/// </summary>
		public FBUserSettingsDelegateWrapper (IntPtr handle) : this (handle, false)
		{
		}
		[Preserve (Conditional=true)]
		public FBUserSettingsDelegateWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			// Retaining here makes the later release in Dispose balanced, whatever the caller does
			// with its own reference.
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}
		~FBUserSettingsDelegateWrapper ()
		{
			// Releases the native object if Dispose was never called.
			Dispose ();
		}
		public IntPtr Handle {
			get {
				return handle;
			}
			set {
				handle = value;
			}
		}
		public void Dispose ()
		{
			// The zero check makes repeat calls do nothing, so the release happens at most once.
			if (Handle != IntPtr.Zero) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			GC.SuppressFinalize (this);
		}
	}
}
