/*
 * Binds the native FBAccessTokenData class as a managed NSObject with no members beyond its
 * constructors. Each constructor sets IsDirectBinding, which decides whether messages go straight
 * to Handle or through SuperHandle.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	[Register ("FBAccessTokenData", true)]
	public class FBAccessTokenData : NSObject {
		static readonly IntPtr class_ptr = Class.GetHandle ("FBAccessTokenData");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAccessTokenData () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in the binding assembly; a type from
			// another assembly, such as a subclass, sends init through SuperHandle instead.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAccessTokenData (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Always throws, so instances cannot be decoded from an archive.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAccessTokenData (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAccessTokenData (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
	}
}
