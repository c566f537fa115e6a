/*
 * Binds the native FBLoginTooltipView class, a subclass of FBTooltipView, and exposes its
 * delegate. WeakDelegate sends the delegate and setDelegate: messages and caches whatever it reads
 * or writes in a private field; Delegate is a typed view over that same value.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	[Register ("FBLoginTooltipView", true)]
	public class FBLoginTooltipView : FBTooltipView {
		static readonly IntPtr selDelegateHandle = Selector.GetHandle ("delegate");
		static readonly IntPtr selSetDelegate_Handle = Selector.GetHandle ("setDelegate:");
		static readonly IntPtr class_ptr = Class.GetHandle ("FBLoginTooltipView");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginTooltipView () : base (NSObjectFlag.Empty)
		{
			// Set first because every later message send, including those in the delegate
			// accessors, branches on it.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginTooltipView (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginTooltipView (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginTooltipView (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Holds a managed reference to the last delegate read or written, since the native
		/// property is declared Assign and does not retain it.
		/// </summary>
		object __mt_WeakDelegate_var;
		public virtual NSObject WeakDelegate {
			[Export ("delegate", ArgumentSemantic.Assign)]
			get {
				NSObject ret;
				if (IsDirectBinding)
					ret = Runtime.GetNSObject<NSObject> (Messaging.IntPtr_objc_msgSend (this.Handle, selDelegateHandle));
				else
					ret = Runtime.GetNSObject<NSObject> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDelegateHandle));
				__mt_WeakDelegate_var = ret;
				return ret;
			}
			[Export ("setDelegate:", ArgumentSemantic.Assign)]
			set {
				// A null value is sent as IntPtr.Zero, which clears the native delegate.
				if (IsDirectBinding)
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetDelegate_Handle, value == null ? IntPtr.Zero : value.Handle);
				else
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetDelegate_Handle, value == null ? IntPtr.Zero : value.Handle);
				__mt_WeakDelegate_var = value;
			}
		}

		public FBLoginTooltipViewDelegate Delegate {
			// Returns null when the stored delegate is some other NSObject, for example one
			// assigned through WeakDelegate.
			get { return WeakDelegate as FBLoginTooltipViewDelegate; }
			// Goes through WeakDelegate, so the managed reference is cached in the same way.
			set { WeakDelegate = value; }
		}
	}
}
