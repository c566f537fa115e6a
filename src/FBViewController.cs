/*
 * Wraps the native FBViewController, a UIViewController subclass, exposing its cancel and done bar
 * buttons, its canvas view, its delegate, and a call that presents it modally with a completion
 * handler. Every accessor sends its selector either straight to Handle or through SuperHandle,
 * depending on the IsDirectBinding flag set by the constructors. The __mt_ fields hold managed
 * references to objects last read or written, keeping their wrappers reachable from the
 * controller. Dispose clears those fields once the native handle is gone. Delegate is a typed view
 * over WeakDelegate, and both share one native delegate slot.
 */
using System;
using System.ComponentModel;
using MonoTouch.ObjCRuntime;
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	[Register ("FBViewController", true)]
	public class FBViewController : UIViewController {
		public override IntPtr ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Never)]
		[Export ("init")]
		public FBViewController ()
			: base (NSObjectFlag.Empty)
		{
			// A subclass from another assembly gets false here, which routes later messages
			// through SuperHandle to this class's native methods.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Export ("initWithCoder:")]
		public FBViewController (NSCoder coder)
			: base (NSObjectFlag.Empty)
		{
			// Construction from an NSCoder always fails, and no native object is created.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBViewController (NSObjectFlag t)
			: base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBViewController (IntPtr handle)
			: base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		/// <summary>
		/// Selector handles are resolved once when the type is initialized. The string constants
		/// below name the same selectors for the Export attributes.
		/// </summary>
		static readonly IntPtr selCancelButtonHandle = Selector.GetHandle ("cancelButton");
		static readonly IntPtr selCanvasViewHandle = Selector.GetHandle ("canvasView");
		static readonly IntPtr selDelegateHandle = Selector.GetHandle ("delegate");
		static readonly IntPtr selDoneButtonHandle = Selector.GetHandle ("doneButton");
		static readonly IntPtr selPresentModallyFromViewControllerAnimatedHandler_Handle = Selector.GetHandle ("presentModallyFromViewController:animated:handler:");
		static readonly IntPtr selSetCancelButton_Handle = Selector.GetHandle ("setCancelButton:");
		static readonly IntPtr selSetDelegate_Handle = Selector.GetHandle ("setDelegate:");
		static readonly IntPtr selSetDoneButton_Handle = Selector.GetHandle ("setDoneButton:");
		static readonly IntPtr class_ptr = Class.GetHandle ("FBViewController");
		private const string selCancelButton = "cancelButton";
		private const string selCanvasView = "canvasView";
		private const string selDelegate = "delegate";
		private const string selDoneButton = "doneButton";
		private const string selPresentModallyFromViewControllerAnimatedHandler_ = "presentModallyFromViewController:animated:handler:";
		private const string selSetCancelButton_ = "setCancelButton:";
		private const string selSetDelegate_ = "setDelegate:";
		private const string selSetDoneButton_ = "setDoneButton:";

		/// <summary>
		/// Holds the last button read or written, but only when NSObject.IsNewRefcountEnabled
		/// returns false. This keeps that managed wrapper reachable from this controller.
		/// </summary>
		object __mt_CancelButton_var;
		public virtual UIBarButtonItem CancelButton {
			[Export (selCancelButton)]
			get {
				UIBarButtonItem ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIBarButtonItem> (Messaging.IntPtr_objc_msgSend (this.Handle, selCancelButtonHandle));
				} else {
					ret = Runtime.GetNSObject<UIBarButtonItem> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selCancelButtonHandle));
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_CancelButton_var = ret;
				}
				return ret;
			}
			[Export (selSetCancelButton_)]
			set {
				// Null is rejected, so the cancel button cannot be removed through this setter;
				// the done button setter behaves the same way.
				if (value == null) {
					throw new ArgumentNullException ("value");
				}
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetCancelButton_Handle, value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetCancelButton_Handle, value.Handle);
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_CancelButton_var = value;
				}
			}
		}

		/// <summary>
		/// CanvasView is read-only, so this field is filled only by the getter, under the same
		/// refcount condition as the button fields.
		/// </summary>
		object __mt_CanvasView_var;
		public virtual UIView CanvasView {
			[Export (selCanvasView)]
			get {
				UIView ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIView> (Messaging.IntPtr_objc_msgSend (this.Handle, selCanvasViewHandle));
				} else {
					ret = Runtime.GetNSObject<UIView> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selCanvasViewHandle));
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_CanvasView_var = ret;
				}
				return ret;
			}
		}

		/// <summary>
		/// The as-cast returns null when the stored delegate is an NSObject of some other type.
		/// Setting null here clears the native delegate through WeakDelegate.
		/// </summary>
		public FBViewControllerDelegate Delegate {
			get { return WeakDelegate as FBViewControllerDelegate; }
			set { WeakDelegate = value; }
		}

		object __mt_DoneButton_var;
		public virtual UIBarButtonItem DoneButton {
			[Export (selDoneButton)]
			get {
				UIBarButtonItem ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIBarButtonItem> (Messaging.IntPtr_objc_msgSend (this.Handle, selDoneButtonHandle));
				} else {
					ret = Runtime.GetNSObject<UIBarButtonItem> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDoneButtonHandle));
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_DoneButton_var = ret;
				}
				return ret;
			}
			[Export (selSetDoneButton_)]
			set {
				if (value == null) {
					throw new ArgumentNullException ("value");
				}
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetDoneButton_Handle, value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetDoneButton_Handle, value.Handle);
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_DoneButton_var = value;
				}
			}
		}

		/// <summary>
		/// Unlike the button fields, this one is written on every get and set, regardless of the
		/// refcount mode. The property is declared with assign semantics, so this field holds the
		/// reference that keeps the managed delegate reachable.
		/// </summary>
		object __mt_WeakDelegate_var;
		public virtual NSObject WeakDelegate {
			[Export (selDelegate, ArgumentSemantic.Assign)]
			get {
				NSObject ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSObject> (Messaging.IntPtr_objc_msgSend (this.Handle, selDelegateHandle));
				} else {
					ret = Runtime.GetNSObject<NSObject> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDelegateHandle));
				}
				MarkDirty ();
				__mt_WeakDelegate_var = ret;
				return ret;
			}
			[Export (selSetDelegate_, ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding) {
					// Null is allowed and becomes IntPtr.Zero, which clears the delegate on the
					// native side.
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetDelegate_Handle, value == null ? IntPtr.Zero : value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetDelegate_Handle, value == null ? IntPtr.Zero : value.Handle);
				}
				MarkDirty ();
				__mt_WeakDelegate_var = value;
			}
		}

		[Export (selPresentModallyFromViewControllerAnimatedHandler_)]
		public unsafe virtual void PresentModally (UIViewController viewController, bool animated, FBModalCompletionHandler handler)
		{
			// Both the presenting controller and the handler are required; a null handler throws
			// instead of being passed as a nil block.
			if (viewController == null) {
				throw new ArgumentNullException ("viewController");
			}
			if (handler == null) {
				throw new ArgumentNullException ("handler");
			}
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			// The handler is wrapped in a block literal on this stack frame. SetupBlock pairs it
			// with a trampoline that calls back into the managed delegate when the native side
			// invokes the block.
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBModalCompletionHandler.Handler, handler);
			if (IsDirectBinding) {
				ApiDefinition.Messaging.void_objc_msgSend_IntPtr_bool_IntPtr (this.Handle, selPresentModallyFromViewControllerAnimatedHandler_Handle, viewController.Handle, animated, (IntPtr) block_ptr_handler);
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_bool_IntPtr (this.SuperHandle, selPresentModallyFromViewControllerAnimatedHandler_Handle, viewController.Handle, animated, (IntPtr) block_ptr_handler);
			}
			// Because the block literal lives on this stack frame, it is cleaned up as soon as the
			// message returns. Native code that keeps the handler for later must copy the block
			// during the call, as the Objective-C block rules require.
			block_ptr_handler->CleanupBlock ();
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			// The cached references are dropped only once base.Dispose has cleared the handle.
			// This lets the wrappers for the buttons, canvas view and delegate be collected.
			if (Handle == IntPtr.Zero) {
				__mt_CancelButton_var = null;
				__mt_CanvasView_var = null;
				__mt_DoneButton_var = null;
				__mt_WeakDelegate_var = null;
			}
		}

	}
}
