/*
 * Exposes the native FBUserSettingsViewController class to managed code as a subclass of
 * FBViewController, adding a default audience and the read and publish permission lists. Each
 * accessor either sends its message straight to Handle or sends it through SuperHandle, depending
 * on IsDirectBinding. Every constructor except the coder one sets IsDirectBinding before any
 * property is used. Selector handles are looked up once into static fields, and the matching
 * string constants name the same selectors in the Export attributes.
 */
using System;
using System.ComponentModel;
using MonoTouch.ObjCRuntime;
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	[Register ("FBUserSettingsViewController", true)]
	public class FBUserSettingsViewController : FBViewController {
		/// <summary>
		/// Returns the class handle resolved once in class_ptr, which tells the runtime which
		/// Objective-C class backs this type.
		/// </summary>
		public override IntPtr ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Never)]
		[Export ("init")]
		public FBUserSettingsViewController ()
			: base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in the same assembly as
			// ApiDefinition.Messaging. A subclass from another assembly gets false, so its calls
			// go through SuperHandle and reach this class's native implementation instead of
			// re-entering the subclass's own exported overrides.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The native init may return a different object than the one allocated, so its
				// result becomes this wrapper's handle.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Export ("initWithCoder:")]
		public FBUserSettingsViewController (NSCoder coder)
			: base (NSObjectFlag.Empty)
		{
			// Creating this type from an NSCoder is refused outright, and no native object is
			// initialized.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBUserSettingsViewController (NSObjectFlag t)
			: base (t)
		{
			// Sets only the dispatch mode; no init message is sent here.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBUserSettingsViewController (IntPtr handle)
			: base (handle)
		{
			// Wraps a native instance that already exists, given by handle; only the dispatch mode
			// is computed.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		static readonly IntPtr selDefaultAudienceHandle = Selector.GetHandle ("defaultAudience");
		static readonly IntPtr selPublishPermissionsHandle = Selector.GetHandle ("publishPermissions");
		static readonly IntPtr selReadPermissionsHandle = Selector.GetHandle ("readPermissions");
		static readonly IntPtr selSetDefaultAudience_Handle = Selector.GetHandle ("setDefaultAudience:");
		static readonly IntPtr selSetPublishPermissions_Handle = Selector.GetHandle ("setPublishPermissions:");
		static readonly IntPtr selSetReadPermissions_Handle = Selector.GetHandle ("setReadPermissions:");
		static readonly IntPtr class_ptr = Class.GetHandle ("FBUserSettingsViewController");
		private const string selDefaultAudience = "defaultAudience";
		private const string selPublishPermissions = "publishPermissions";
		private const string selReadPermissions = "readPermissions";
		private const string selSetDefaultAudience_ = "setDefaultAudience:";
		private const string selSetPublishPermissions_ = "setPublishPermissions:";
		private const string selSetReadPermissions_ = "setReadPermissions:";

		/// <summary>
		/// The audience crosses as a plain int in both directions. The getter therefore casts
		/// whatever integer the native side holds, even one with no named FBSessionDefaultAudience
		/// member.
		/// </summary>
		public virtual FBSessionDefaultAudience DefaultAudience {
			[Export (selDefaultAudience, ArgumentSemantic.Assign)]
			get {
				if (IsDirectBinding) {
					return (FBSessionDefaultAudience) Messaging.int_objc_msgSend (this.Handle, selDefaultAudienceHandle);
				} else {
					return (FBSessionDefaultAudience) Messaging.int_objc_msgSendSuper (this.SuperHandle, selDefaultAudienceHandle);
				}
			}
			[Export (selSetDefaultAudience_, ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding) {
					MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (this.Handle, selSetDefaultAudience_Handle, (int) value);
				} else {
					MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_int (this.SuperHandle, selSetDefaultAudience_Handle, (int) value);
				}
			}
		}

		public virtual string[] PublishPermissions {
			[Export (selPublishPermissions, ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					// The native array is converted into a new managed string array on each read,
					// so changing the returned array does not change the controller.
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selPublishPermissionsHandle));
				} else {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selPublishPermissionsHandle));
				}
			}
			[Export (selSetPublishPermissions_, ArgumentSemantic.Copy)]
			set {
				// Null is rejected, so this setter cannot clear the list by passing nil; an empty
				// array sends no permissions instead.
				if (value == null){
					throw new ArgumentNullException ("value");
				}
				// The strings are packed into a temporary NSArray. Its managed wrapper is disposed
				// right after the message returns, so it lives only for the duration of the call.
				var nsa_value = NSArray.FromStrings (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetPublishPermissions_Handle, nsa_value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetPublishPermissions_Handle, nsa_value.Handle);
				}
				nsa_value.Dispose ();
			}
		}

		public virtual string[] ReadPermissions {
			[Export (selReadPermissions, ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selReadPermissionsHandle));
				} else {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selReadPermissionsHandle));
				}
			}
			[Export (selSetReadPermissions_, ArgumentSemantic.Copy)]
			set {
				if (value == null){
					throw new ArgumentNullException ("value");
				}
				// Uses the same pattern as PublishPermissions: a temporary NSArray is built from
				// the strings, passed by handle and disposed after the call.
				var nsa_value = NSArray.FromStrings (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetReadPermissions_Handle, nsa_value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetReadPermissions_Handle, nsa_value.Handle);
				}
				nsa_value.Dispose ();
			}
		}

	}
}
