/*
 * Binds the native FBGraphObject class as a managed NSObject that also implements
 * IFBGraphObjectProtocol, adding nothing beyond its constructors.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	[Register ("FBGraphObject", true)]
	public class FBGraphObject : NSObject, IFBGraphObjectProtocol {
		static readonly IntPtr class_ptr = Class.GetHandle ("FBGraphObject");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBGraphObject () : base (NSObjectFlag.Empty)
		{
			// Compares the runtime type's assembly with the binding assembly; when they differ,
			// init is sent with objc_msgSendSuper so that the native superclass initializer runs.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBGraphObject (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBGraphObject (NSObjectFlag t) : base (t)
		{
			// Sends no init message; this path only records the binding mode.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBGraphObject (IntPtr handle) : base (handle)
		{
			// Wraps a native object that already exists at handle.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
	}
}
