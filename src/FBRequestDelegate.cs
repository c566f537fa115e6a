/*
 * A [Model] NSObject registered as FBRequestDelegate, with four binding constructors and, unlike
 * FBSession, no ClassHandle override. The parameterless constructor sends init through
 * objc_msgSend on its own handle when IsDirectBinding holds, and through objc_msgSendSuper
 * otherwise. The coder constructor always throws. The flag and handle constructors only record
 * IsDirectBinding.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	[Model]
	[Register ("FBRequestDelegate", true)]
	[Protocol]
	public class FBRequestDelegate : NSObject {

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public FBRequestDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			// IsDirectBinding is true only when the runtime type lives in the assembly held by
			// ApiDefinition.Messaging.this_assembly, so a subclass from another assembly has init
			// sent to the superclass instead.
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public FBRequestDelegate (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBRequestDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBRequestDelegate (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
	}
}
