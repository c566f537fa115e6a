/*
 * Provides the FBViewControllerDelegate protocol to managed code in three forms. Extension methods
 * send the protocol's two messages to any native object implementing it. A wrapper holds a
 * retained native handle for such an object. A model class is subclassed by managed code to
 * receive the cancel and done callbacks, and the extension methods and the model use the same two
 * selectors.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	public static class FBViewControllerDelegate_Extensions {

		public static void CancelWasPressed (this IFBViewControllerDelegate This, NSObject sender)
		{
			if (sender == null)
				throw new ArgumentNullException ("sender");
			// The receiver must be an INativeObject or the cast throws. The selector handle is
			// looked up on each call rather than cached.
			Messaging.void_objc_msgSend_IntPtr (((INativeObject) This).Handle, Selector.GetHandle ("facebookViewControllerCancelWasPressed:"), sender.Handle);
		}
		
		public static void DoneWasPressed (this IFBViewControllerDelegate This, NSObject sender)
		{
			if (sender == null)
				throw new ArgumentNullException ("sender");
			Messaging.void_objc_msgSend_IntPtr (((INativeObject) This).Handle, Selector.GetHandle ("facebookViewControllerDoneWasPressed:"), sender.Handle);
		}
		
	}

	internal sealed class FBViewControllerDelegateWrapper : IFBViewControllerDelegate, INativeObject, IDisposable {
		public IntPtr Handle {get; set;}
		public FBViewControllerDelegateWrapper (IntPtr handle) : this (handle, false)
		{
		}
		
		[Preserve (Conditional=true)]
		public FBViewControllerDelegateWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			// When owns is false, the wrapper takes its own reference with retain. Either way, the
			// release in Dispose balances a reference this wrapper holds: the one retained here,
			// or the one handed over when owns is true.
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}
		
		~FBViewControllerDelegateWrapper ()
		{
			Dispose ();
		}

		public void Dispose ()
		{
			// Zeroing Handle after the release makes any later Dispose, including the one from the
			// finalizer, a no-op, so the native object is released once.
			if (Handle != IntPtr.Zero){
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			GC.SuppressFinalize (this);
		}
	}
	
	[Register ("FBViewControllerDelegate",true)]
	[Model]
	[Protocol]
	public class FBViewControllerDelegate : NSObject, IFBViewControllerDelegate {
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Export ("init")]
		public FBViewControllerDelegate ()
			: base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Export ("initWithCoder:")]
		public FBViewControllerDelegate (NSCoder coder)
			: base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBViewControllerDelegate (NSObjectFlag t)
			: base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBViewControllerDelegate (IntPtr handle)
			: base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[Export ("facebookViewControllerCancelWasPressed:")]
		public virtual void CancelWasPressed (NSObject sender)
		{
			// Subclasses override this to handle the cancel button and must not call the base
			// method, which always throws; DoneWasPressed works the same way.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[Export ("facebookViewControllerDoneWasPressed:")]
		public virtual void DoneWasPressed (NSObject sender)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
	}
}
