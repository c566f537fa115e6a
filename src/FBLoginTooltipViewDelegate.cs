/*
 * Lets managed code both send and receive the three callbacks of the login tooltip delegate
 * protocol. The extension methods send each callback's Objective-C message to the native object
 * behind any IFBLoginTooltipViewDelegate's Handle. The wrapper class gives a bare native handle
 * that interface and holds a native reference to it until disposed. The model class exports the
 * same three selectors, so a subclass's overrides are what Objective-C calls when the tooltip view
 * asks its delegate.
 */
namespace MonoTouch.FacebookConnect {
	using System;
	using MonoTouch.Foundation;
	using MonoTouch.ObjCRuntime;

	public static class FBLoginTooltipViewDelegate_Extensions {
		/// <summary>
		/// Sends loginTooltipView:shouldAppear: with the view's native handle and the flag, and
		/// returns the native bool reply unchanged; the selector is resolved by name on every call.
		/// </summary>
		public static bool ShouldAppear (this IFBLoginTooltipViewDelegate This, FBLoginTooltipView view, bool appIsEligible)
		{
			// A null view is rejected here because the next line reads view.Handle; the same check
			// guards the other two extensions.
			if (view == null)
				throw new ArgumentNullException ("view");
			return Messaging.bool_objc_msgSend_IntPtr_bool (This.Handle, Selector.GetHandle ("loginTooltipView:shouldAppear:"), view.Handle, appIsEligible);
		}
		
		/// <summary>
		/// Like ShouldAppear, but for a message with no reply.
		/// </summary>
		public static void ViewWillAppear (this IFBLoginTooltipViewDelegate This, FBLoginTooltipView view)
		{
			if (view == null)
				throw new ArgumentNullException ("view");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("loginTooltipViewWillAppear:"), view.Handle);
		}
		
		public static void WillNotAppear (this IFBLoginTooltipViewDelegate This, FBLoginTooltipView view)
		{
			if (view == null)
				throw new ArgumentNullException ("view");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("loginTooltipViewWillNotAppear:"), view.Handle);
		}
	}
}
namespace MonoTouch.FacebookConnect {
	using System;
	using System.Diagnostics;
	using System.ComponentModel;
	using MonoTouch.ObjCRuntime;
	using MonoTouch.Foundation;
	using MonoTouch.CoreGraphics;
	
	/// <summary>
	/// Adapts a raw native pointer to IFBLoginTooltipViewDelegate so the extension methods above
	/// can message it.
	/// </summary>
	sealed class FBLoginTooltipViewDelegateWrapper : IFBLoginTooltipViewDelegate {
		public IntPtr Handle { get; set; }
	
		public FBLoginTooltipViewDelegateWrapper (IntPtr handle)
			: this (handle, false)
		{
		}
		
		[Preserve (Conditional=true)]
		public FBLoginTooltipViewDelegateWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			// When the caller does not pass ownership (owns is false), the wrapper takes its own
			// reference with retain. Dispose later balances that with one release, so a borrowed
			// handle ends with its retain count where it began.
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}
		
		~FBLoginTooltipViewDelegateWrapper ()
		{
			Dispose ();
		}
		
		public void Dispose ()
		{
			// Zeroing Handle after the release makes any later Dispose, such as the finalizer's,
			// skip the release. This way one wrapper never releases twice.
			if (Handle != IntPtr.Zero) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			GC.SuppressFinalize (this);
		}
	}
	
	[Model]
	[Register ("FBLoginTooltipViewDelegate", true)]
	[Protocol]
	public class FBLoginTooltipViewDelegate : NSObject, IFBLoginTooltipViewDelegate {
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public FBLoginTooltipViewDelegate () : base (NSObjectFlag.Empty)
		{
			// If the runtime type comes from another assembly (a user subclass), init is sent
			// through SuperHandle so it runs the native superclass implementation.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public FBLoginTooltipViewDelegate (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Always throws: this type cannot be built from an NSCoder.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginTooltipViewDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginTooltipViewDelegate (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		#region Model
		[Export ("loginTooltipView:shouldAppear:")]
		public virtual bool ShouldAppear (FBLoginTooltipView view, bool appIsEligible)
		{
			// The three model methods throw when reached, so an override must not call base.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[Export ("loginTooltipViewWillAppear:")]
		public virtual void ViewWillAppear (FBLoginTooltipView view)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		[Export ("loginTooltipViewWillNotAppear:")]
		public virtual void WillNotAppear (FBLoginTooltipView view)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		
		#endregion
	}
}
