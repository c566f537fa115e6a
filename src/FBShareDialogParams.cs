/*
 * Binds the native FBShareDialogParams class as a subclass of FBLinkShareParams. It adds no
 * members of its own beyond the class handle and the constructors that create or wrap a native
 * instance.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect
{
	[Register ("FBShareDialogParams", true)]
	public partial class FBShareDialogParams : FBLinkShareParams
	{
		static readonly IntPtr class_ptr = Class.GetHandle ("FBShareDialogParams");

		public override IntPtr ClassHandle
		{
			get
			{
				return class_ptr;
			}
		}

		#region External constructor
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Export ("initWithCoder:")]
		public FBShareDialogParams (NSCoder coder)
			: base (NSObjectFlag.Empty)
		{
			throw new System.InvalidOperationException ("Type does not conform to " + "NSCoding");
		}
		#endregion
		
		#region Constructors
		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBShareDialogParams (NSObjectFlag t)
			: base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBShareDialogParams (IntPtr handle)
			: base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Export ("init")]
		public FBShareDialogParams ()
			: base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			// The base call sends no init. A type declared in the binding assembly sends init to
			// itself, while a managed subclass sends it to the superclass implementation through
			// SuperHandle. InitializeHandle then adopts the returned handle.
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		#endregion
	}
}
