/*
 * Managed wrapper for the native FBDialogsParams class with no properties of its own. It supplies
 * the class handle and the usual set of constructors, each of which sets IsDirectBinding before
 * any native call.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	[Register("FBDialogsParams", true)]
	public class FBDialogsParams : NSObject
	{
		private static readonly IntPtr class_ptr = Class.GetHandle("FBDialogsParams");

		public override IntPtr ClassHandle
		{
			get
			{
				return FBDialogsParams.class_ptr;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public FBDialogsParams()
			: base(NSObjectFlag.Empty)
		{
			// The binding mode must be known before init is sent, because it decides whether
			// Handle is messaged directly or the superclass is messaged through SuperHandle.
			base.IsDirectBinding = base.GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			if (base.IsDirectBinding)
			{
				base.InitializeHandle(Messaging.IntPtr_objc_msgSend(base.Handle, Selector.Init), "init");
			}
			else
			{
				base.InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, Selector.Init), "init");
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("initWithCoder:")]
		public FBDialogsParams(NSCoder coder) : base(NSObjectFlag.Empty)
		{
            // Always throws; decoding through NSCoder is not supported for this type.
            throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FBDialogsParams(IntPtr handle) : base(handle)
		{
			// Wraps an already existing native object, so no init message is sent.
			base.IsDirectBinding = base.GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FBDialogsParams(NSObjectFlag t) : base(t)
		{
			base.IsDirectBinding = base.GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}
	}
}
