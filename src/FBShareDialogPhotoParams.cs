/*
 * Managed wrapper for the native FBShareDialogPhotoParams class. It derives from FBPhotoParams and
 * adds only its own class handle and constructors. ClassHandle returns the handle looked up once
 * for the registered native class name.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	[Register("FBShareDialogPhotoParams", true)]
	public class FBShareDialogPhotoParams : FBPhotoParams
	{
		private static readonly IntPtr class_ptr = Class.GetHandle("FBShareDialogPhotoParams");

		public override IntPtr ClassHandle
		{
			get
			{
				return FBShareDialogPhotoParams.class_ptr;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public FBShareDialogPhotoParams() : base(NSObjectFlag.Empty)
		{
			// Set first because the branch below depends on it: a subclass from another assembly
			// sends init to the superclass implementation through SuperHandle.
			base.IsDirectBinding = base.GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			if (base.IsDirectBinding)
			{
				base.InitializeHandle(Messaging.IntPtr_objc_msgSend(base.Handle, Selector.Init), "init");
				return;
			}
			base.InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, Selector.Init), "init");
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("initWithCoder:")]
		public FBShareDialogPhotoParams(NSCoder coder) : base(NSObjectFlag.Empty)
		{
            // Always throws, so instances cannot be decoded from an NSCoder.
            throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FBShareDialogPhotoParams(IntPtr handle) : base(handle)
		{
			// Wraps an already existing native object; no init message is sent and only the
			// binding mode is decided.
			base.IsDirectBinding = base.GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FBShareDialogPhotoParams(NSObjectFlag t) : base(t)
		{
			base.IsDirectBinding = base.GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}
	}
}
