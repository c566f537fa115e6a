/*
 * Binds the native FBTestSession class to C# by sending Objective-C messages through selector
 * handles cached in static fields. Every constructor sets IsDirectBinding, and each instance
 * member uses it to pick its route: when the runtime type comes from the binding assembly,
 * messages go to Handle; for subclasses defined elsewhere, they go to SuperHandle through
 * objc_msgSendSuper, so the native base implementation is reached. The static factories work
 * differently. They turn the permission array into a temporary NSArray, message the class pointer,
 * wrap the returned pointer as an FBTestSession, and dispose the temporaries once the call has
 * returned.
 */
using System;
using System.ComponentModel;
using MonoTouch;
using MonoTouch.ObjCRuntime;
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	[Register ("FBTestSession", true)]
	public class FBTestSession : FBSession {
		const string selAppAccessToken = "appAccessToken";
		const string selDisableReauthorize = "disableReauthorize";
		const string selSessionWithPrivateUserWithPermissions_ = "sessionWithPrivateUserWithPermissions:";
		const string selSessionWithSharedUserWithPermissions_ = "sessionWithSharedUserWithPermissions:";
		const string selSessionWithSharedUserWithPermissionsUniqueUserTag_ = "sessionWithSharedUserWithPermissions:uniqueUserTag:";
		const string selSetDisableReauthorize_ = "setDisableReauthorize:";
		const string selTestAppID = "testAppID";
		const string selTestAppSecret = "testAppSecret";
		const string selTestUserID = "testUserID";
		const string selTestUserName = "testUserName";

		/// <summary>
		/// Resolved once when the type initializes. It serves as the receiver for the static
		/// factory messages and as the value of ClassHandle.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBTestSession");
		public override IntPtr ClassHandle { get { return class_ptr; } }

		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBTestSession () : base (NSObjectFlag.Empty)
			{
				// True only when the object's runtime type is declared in the binding assembly
				// itself. A user subclass gets false, so its calls route to the superclass
				// implementation.
				IsDirectBinding = this.GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
				if (IsDirectBinding) {
					InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
				} else {
					InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
				}
			}
		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBTestSession (NSCoder coder) : base (NSObjectFlag.Empty) {
			// Creating this type from an NSCoder is not supported, so this overload always throws.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBTestSession (NSObjectFlag t) : base (t) {
			IsDirectBinding = this.GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBTestSession (System.IntPtr handle) : base (handle) {
			IsDirectBinding = this.GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}


		/// <summary>
		/// Each selector is looked up once per process, so property and factory calls reuse the
		/// handle instead of registering the name on every call.
		/// </summary>
		static IntPtr selAppAccessTokenHandle = Selector.GetHandle ("appAccessToken");
		static IntPtr selDisableReauthorizeHandle = Selector.GetHandle ("disableReauthorize");
		static IntPtr selSessionWithPrivateUserWithPermissions_Handle = Selector.GetHandle ("sessionWithPrivateUserWithPermissions:");
		static IntPtr selSessionWithSharedUserWithPermissions_Handle = Selector.GetHandle ("sessionWithSharedUserWithPermissions:");
		static IntPtr selSessionWithSharedUserWithPermissionsUniqueUserTag_Handle = Selector.GetHandle ("sessionWithSharedUserWithPermissions:uniqueUserTag:");
		static IntPtr selSetDisableReauthorize_Handle = Selector.GetHandle ("setDisableReauthorize:");
		static IntPtr selTestAppIDHandle = Selector.GetHandle ("testAppID");
		static IntPtr selTestAppSecretHandle = Selector.GetHandle ("testAppSecret");
		static IntPtr selTestUserIDHandle = Selector.GetHandle ("testUserID");
		static IntPtr selTestUserNameHandle = Selector.GetHandle ("testUserName");
		/// <summary>
		/// Read-only on the managed side. The getter converts the returned native string pointer
		/// into a managed string.
		/// </summary>
		[Export ("appAccessToken", ArgumentSemantic.Retain)]
		public virtual string AppAccessToken {
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selAppAccessTokenHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selAppAccessTokenHandle));
				}
			}
		}

		[Export ("disableReauthorize", ArgumentSemantic.Assign)]
		public virtual bool DisableReauthorize {
			get {
				if (IsDirectBinding) {
					return Messaging.bool_objc_msgSend (this.Handle, selDisableReauthorizeHandle);
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, selDisableReauthorizeHandle);
				}
			}
			// The setter sends setDisableReauthorize:, while the getter sends disableReauthorize.
			// Both follow the same direct-or-super routing.
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_bool (this.Handle, selSetDisableReauthorize_Handle, value);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, selSetDisableReauthorize_Handle, value);
				}
			}
		}

		[Export ("testAppID", ArgumentSemantic.Retain)]
		public virtual string TestAppId {
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selTestAppIDHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selTestAppIDHandle));
				}
			}
		}

		[Export ("testAppSecret", ArgumentSemantic.Retain)]
		public virtual string TestAppSecret {
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selTestAppSecretHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selTestAppSecretHandle));
				}
			}
		}

		[Export ("testUserID", ArgumentSemantic.Retain)]
		public virtual string TestUserId {
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selTestUserIDHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selTestUserIDHandle));
				}
			}
		}

		[Export ("testUserName", ArgumentSemantic.Retain)]
		public virtual string TestUserName {
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selTestUserNameHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selTestUserNameHandle));
				}
			}
		}

		[Export ("sessionWithPrivateUserWithPermissions:")]
		public static FBTestSession SessionWithPrivateUserWithPermissions (string[] permissions) {
			// A null permissions array reaches the native side as a zero pointer, not as an empty
			// array.
			NSArray nsa_permissions = permissions == null ? null : NSArray.FromStrings (permissions);
			// The factory message goes to the class pointer, not to an instance.
			// Runtime.GetNSObject supplies the managed FBTestSession for the returned pointer.
			FBTestSession ret = Runtime.GetNSObject<FBTestSession> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selSessionWithPrivateUserWithPermissions_Handle, nsa_permissions == null ? IntPtr.Zero : nsa_permissions.Handle));
			// The temporary NSArray must stay alive until the message returns, so it is disposed
			// only after ret has been obtained.
			if (nsa_permissions != null)
				nsa_permissions.Dispose ();
			return ret;
		}

		[Export ("sessionWithSharedUserWithPermissions:")]
		public static FBTestSession SessionWithSharedUserWithPermissions (string[] permissions) {
			NSArray nsa_permissions = permissions == null ? null : NSArray.FromStrings (permissions);
			FBTestSession ret = Runtime.GetNSObject<FBTestSession> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selSessionWithSharedUserWithPermissions_Handle, nsa_permissions == null ? IntPtr.Zero : nsa_permissions.Handle));
			if (nsa_permissions != null)
				nsa_permissions.Dispose ();
			return ret;
		}

		[Export ("sessionWithSharedUserWithPermissions:uniqueUserTag:")]
		public static FBTestSession SessionWithSharedUserWithPermissions (string[] permissions, string uniqueUserTag) {
			// Unlike permissions, the tag may not be null. The check throws before any native
			// array or string is created.
			if (uniqueUserTag == null)
				throw new ArgumentNullException ("uniqueUserTag");
			
			NSArray nsa_permissions = permissions == null ? null : NSArray.FromStrings (permissions);
			// Creates a native string copy of the tag, which is released again on the
			// ReleaseNative line once the message returns.
			IntPtr nsuniqueUserTag = NSString.CreateNative (uniqueUserTag);
			FBTestSession ret = Runtime.GetNSObject<FBTestSession> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selSessionWithSharedUserWithPermissionsUniqueUserTag_Handle, nsa_permissions == null ? IntPtr.Zero : nsa_permissions.Handle, nsuniqueUserTag));
			if (nsa_permissions != null)
				nsa_permissions.Dispose ();
			NSString.ReleaseNative (nsuniqueUserTag);
			return ret;
		}

	}
}
