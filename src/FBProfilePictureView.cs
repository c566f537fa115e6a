/*
 * Binds a native profile picture view as a UIView subclass. Selector and class handles are looked
 * up once in static fields and reused by each message send. Every constructor and accessor chooses
 * between objc_msgSend on Handle and objc_msgSendSuper on SuperHandle according to
 * IsDirectBinding, which each constructor sets before sending anything. Strings cross to native
 * code as temporary NSString handles released right after the send.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	[Register ("FBProfilePictureView", true)]
	public class FBProfilePictureView : UIView {
		/// <summary>
		/// Resolved once at type initialization so accessors skip the selector lookup on each call.
		/// </summary>
		static readonly IntPtr selInitWithProfileIDPictureCropping_Handle = Selector.GetHandle ("initWithProfileID:pictureCropping:");
		static readonly IntPtr selPictureCroppingHandle = Selector.GetHandle ("pictureCropping");
		static readonly IntPtr selProfileIDHandle = Selector.GetHandle ("profileID");
		static readonly IntPtr selSetPictureCropping_Handle = Selector.GetHandle ("setPictureCropping:");
		static readonly IntPtr selSetProfileID_Handle = Selector.GetHandle ("setProfileID:");
		/// <summary>
		/// Returned by ClassHandle so the runtime binds instances to the native
		/// FBProfilePictureView class.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBProfilePictureView");

		/// <summary>
		/// Selector names handed to InitializeHandle along with the handle the matching init
		/// returns.
		/// </summary>
		const string selInitWithProfileIDPictureCropping_ = "initWithProfileID:pictureCropping:";
		const string selPictureCropping = "pictureCropping";
		const string selProfileID = "profileID";
		const string selSetPictureCropping_ = "setPictureCropping:";
		const string selSetProfileID_ = "setProfileID:";

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public FBProfilePictureView () : base (NSObjectFlag.Empty)
		{
			// Set first because the branch below depends on it: the direct path sends init to
			// Handle, the other goes through SuperHandle to reach the native superclass.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.Init), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public FBProfilePictureView (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Decoding from an NSCoder is refused: this constructor always throws.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBProfilePictureView (NSObjectFlag t) : base (t)
		{
			// The NSObjectFlag and IntPtr constructors only record IsDirectBinding and send no
			// init.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBProfilePictureView (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithProfileID:pictureCropping:")]
		public FBProfilePictureView (string profileID, FBProfilePictureCropping pictureCropping) : base (NSObjectFlag.Empty)
		{
			// A null profileID is rejected before any native string is created.
			if (profileID == null)
				throw new ArgumentNullException ("profileID");
			// The temporary native string only has to live through the init call and is released
			// right after it, whichever branch ran.
			IntPtr native_profileID = NSString.CreateNative (profileID);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The cropping enum crosses to native code as its underlying int.
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_int (Handle, selInitWithProfileIDPictureCropping_Handle, native_profileID, (int) pictureCropping), selInitWithProfileIDPictureCropping_);
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_int (SuperHandle, selInitWithProfileIDPictureCropping_Handle, native_profileID, (int) pictureCropping), selInitWithProfileIDPictureCropping_);
			}
			NSString.ReleaseNative (native_profileID);
			// When NSObject.IsNewRefcountEnabled returns false, each property getter runs once and
			// its result is thrown away; only the call itself is wanted.
			if (!NSObject.IsNewRefcountEnabled ()) {
				var x1 = PictureCropping;
			}
			if (!NSObject.IsNewRefcountEnabled ()) {
				var x2 = ProfileID;
			}
		}

		public virtual FBProfilePictureCropping PictureCropping {
			[Export ("pictureCropping")]
			get {
				if (IsDirectBinding) {
					// The native int is cast straight back to the enum, so a value with no named
					// member comes back unnamed rather than failing.
					return (FBProfilePictureCropping) Messaging.int_objc_msgSend (Handle, selPictureCroppingHandle);
				} else {
					return (FBProfilePictureCropping) Messaging.int_objc_msgSendSuper (SuperHandle, selPictureCroppingHandle);
				}
			}
			[Export ("setPictureCropping:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_int (Handle, selSetPictureCropping_Handle, (int) value);
				} else {
					Messaging.void_objc_msgSendSuper_int (SuperHandle, selSetPictureCropping_Handle, (int) value);
				}
			}
		}

		public virtual string ProfileID {
			[Export ("profileID", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					// NSString.FromHandle converts the returned native string handle into a
					// managed string.
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, selProfileIDHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, selProfileIDHandle));
				}
			}
			[Export ("setProfileID:", ArgumentSemantic.Copy)]
			set {
				// The native string is created and released around the send; Export marks the
				// property with Copy semantics.
				IntPtr native_value = NSString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (Handle, selSetProfileID_Handle, native_value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, selSetProfileID_Handle, native_value);
				}
				NSString.ReleaseNative (native_value);
			}
		}
	}
}
