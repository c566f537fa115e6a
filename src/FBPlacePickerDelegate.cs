/*
 * Binds a native place-picker delegate protocol for managed code in three ways. Extension methods
 * on IFBPlacePickerDelegate send each protocol selector straight to a native object through its
 * Handle, after rejecting null arguments. The internal wrapper exposes a raw native handle as an
 * IFBPlacePickerDelegate and keeps one retain on it until Dispose or finalization releases it. The
 * FBPlacePickerDelegate model class exports the same selectors as virtual methods whose base
 * bodies throw, so subclasses supply the behaviour.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	public class FBPlacePickerErrorEventArgs : EventArgs {
		
		public FBPlacePickerErrorEventArgs (NSError error)
		{
			Error = error;
		}
		
		NSError error;
		public NSError Error {
			get { return error; }
			set { error = value; }
		}
	}

	public static class FBPlacePickerDelegate_Extensions {

		/// <summary>
		/// Each extension rejects null managed arguments before sending, because their Handle
		/// values are passed to the native call as raw pointers.
		/// </summary>
		public static void DataDidChange (this IFBPlacePickerDelegate This, FBPlacePickerViewController placePicker)
		{
			if (placePicker == null)
				throw new ArgumentNullException ("placePicker");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("placePickerViewControllerDataDidChange:"), placePicker.Handle);
		}

		public static void SelectionDidChange (this IFBPlacePickerDelegate This, FBPlacePickerViewController placePicker)
		{
			if (placePicker == null)
				throw new ArgumentNullException ("placePicker");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("placePickerViewControllerSelectionDidChange:"), placePicker.Handle);
		}

		public static bool ShouldIncludeUser (this IFBPlacePickerDelegate This, FBPlacePickerViewController placePicker, IFBGraphPlace place)
		{
			if (placePicker == null)
				throw new ArgumentNullException ("placePicker");
			if (place == null)
				throw new ArgumentNullException ("place");
			// Returns whatever the native implementation answers; there is no managed default.
			return Messaging.bool_objc_msgSend_IntPtr_IntPtr (This.Handle, Selector.GetHandle ("placePickerViewController:shouldIncludePlace:"), placePicker.Handle, place.Handle);
		}

		public static void HandleError (this IFBPlacePickerDelegate This, FBPlacePickerViewController placePicker, NSError error)
		{
			if (placePicker == null)
				throw new ArgumentNullException ("placePicker");
			if (error == null)
				throw new ArgumentNullException ("error");
			Messaging.void_objc_msgSend_IntPtr_IntPtr (This.Handle, Selector.GetHandle ("placePickerViewController:handleError:"), placePicker.Handle, error.Handle);
		}
	}

	/// <summary>
	/// The class itself only stores a handle; calls made through IFBPlacePickerDelegate on it reach
	/// native code through the extension methods above.
	/// </summary>
	internal sealed class FBPlacePickerDelegateWrapper : IFBPlacePickerDelegate, INativeObject, IDisposable, IFBViewControllerDelegate {
		IntPtr handle;
		public IntPtr Handle { get { return handle; } set { handle = value; } }
		
		/// <summary>
		/// Defaults owns to false, so the handle gets retained.
		/// </summary>
		public FBPlacePickerDelegateWrapper (IntPtr handle) : this (handle, false)
		{
		}

		[Preserve (Conditional=true)]
		public FBPlacePickerDelegateWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			// When owns is false the caller keeps its own reference, so the wrapper sends retain
			// to hold a second one; when true, it takes over the reference it was given. Either
			// way Dispose releases exactly one.
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}

		/// <summary>
		/// Covers a wrapper that was never disposed, so its reference is still released.
		/// </summary>
		~FBPlacePickerDelegateWrapper ()
		{
			Dispose ();
		}

		public void Dispose ()
		{
			// Zeroing the handle after release makes later Dispose calls do nothing, so the native
			// object is released at most once.
			if (Handle != IntPtr.Zero) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			// After the release the finalizer has nothing left to do.
			GC.SuppressFinalize (this);
		}
	}
	/// <summary>
	/// Subclass this and override only the members needed; base members throw, so overrides must
	/// not call base.
	/// </summary>
	[Model, Register ("FBPlacePickerDelegate", true), Protocol]
	public class FBPlacePickerDelegate : NSObject, IFBPlacePickerDelegate, IFBViewControllerDelegate {
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public FBPlacePickerDelegate () : base (NSObjectFlag.Empty)
		{
			// True when the runtime type lives in the binding assembly; then init goes straight to
			// Handle, otherwise it is sent to SuperHandle so the native superclass's init runs.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.Init), "init");
			}
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public FBPlacePickerDelegate (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Decoding from an NSCoder is refused: this constructor always throws.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBPlacePickerDelegate (NSObjectFlag t) : base (t)
		{
			// The NSObjectFlag and IntPtr constructors only record IsDirectBinding; they send no
			// init message.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBPlacePickerDelegate (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("facebookViewControllerCancelWasPressed:")]
		public virtual void CancelWasPressed (NSObject sender)
		{
			// Like every exported member here, the base body throws
			// You_Should_Not_Call_base_In_This_Method; the native side reaches a subclass override
			// through the Export selector.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("placePickerViewControllerDataDidChange:")]
		public virtual void DataDidChange (FBPlacePickerViewController placePicker)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("facebookViewControllerDoneWasPressed:")]
		public virtual void DoneWasPressed (NSObject sender)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("placePickerViewController:handleError:")]
		public virtual void HandleError (FBPlacePickerViewController placePicker, NSError error)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("placePickerViewControllerSelectionDidChange:")]
		public virtual void SelectionDidChange (FBPlacePickerViewController placePicker)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		/// <summary>
		/// Exported under placePickerViewController:shouldIncludePlace:, so an override answers
		/// that selector's question for each place.
		/// </summary>
		[Export ("placePickerViewController:shouldIncludePlace:")]
		public virtual bool ShouldIncludeUser (FBPlacePickerViewController placePicker, IFBGraphPlace place)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
