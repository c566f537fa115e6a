/*
 * Presents the native FBOpenGraphActionParams object to managed code. Constructors create or adopt
 * the native instance. Each property forwards to its Objective-C getter or setter, choosing a
 * direct send or a send to super by IsDirectBinding. Strings cross as temporary native NSStrings
 * that are released after each call. Action is also kept in a managed field when the new refcount
 * mode is off, and Dispose drops that field once the handle is gone. The static FBPostObject
 * constant is read from the process image on first use and then cached.
 */
namespace MonoTouch.FacebookConnect {
	using System;
	using System.ComponentModel;
	using MonoTouch.Foundation;
	using MonoTouch.ObjCRuntime;

	[Register ("FBOpenGraphActionParams", true)]
	public class FBOpenGraphActionParams : FBDialogsParams {

		#region object cache
		/// <summary>
		/// Keeps a managed reference to the last Action read or written while the new refcount mode
		/// is off, so that object stays reachable from this one.
		/// </summary>
		object __mt_Action_var;
		#endregion

		/// <summary>
		/// Resolved once per type by class name; ClassHandle returns it for every instance.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBOpenGraphActionParams");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		#region selectors
		/// <summary>
		/// Selector handles are looked up once when the type initializes, so property calls skip
		/// the name lookup.
		/// </summary>
		static readonly IntPtr selActionHandle =	Selector.GetHandle ("action");
		static readonly IntPtr selActionTypeHandle =	Selector.GetHandle ("actionType");
		static readonly IntPtr selInitWithActionActionTypePreviewPropertyName_Handle =	Selector.GetHandle ("initWithAction:actionType:previewPropertyName:");
		static readonly IntPtr selPreviewPropertyNameHandle =	Selector.GetHandle ("previewPropertyName");
		static readonly IntPtr selSetAction_Handle =	Selector.GetHandle ("setAction:");
		static readonly IntPtr selSetActionType_Handle =	Selector.GetHandle ("setActionType:");
		static readonly IntPtr selSetPreviewPropertyName_Handle =	Selector.GetHandle ("setPreviewPropertyName:");

		const string selAction = "action";
		const string selActionType = "actionType";
		const string selInitWithActionActionTypePreviewPropertyName_ = "initWithAction:actionType:previewPropertyName:";
		const string selPreviewPropertyName = "previewPropertyName";
		const string selSetAction_ = "setAction:";
		const string selSetActionType_ = "setActionType:";
		const string selSetPreviewPropertyName_ = "setPreviewPropertyName:";
		#endregion

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public FBOpenGraphActionParams () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBOpenGraphActionParams (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBOpenGraphActionParams (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBOpenGraphActionParams (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithAction:actionType:previewPropertyName:")]
		public FBOpenGraphActionParams (IFBOpenGraphAction action, string actionType, string previewPropertyName) : base (NSObjectFlag.Empty)
		{
			// Both strings become native NSStrings before the init message is sent. A null action
			// is sent as IntPtr.Zero (nil) rather than being dereferenced.
			IntPtr native_actionType = NSString.CreateNative (actionType);
			IntPtr native_previewPropertyName = NSString.CreateNative (previewPropertyName);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (base.Handle, selInitWithActionActionTypePreviewPropertyName_Handle, action == null ? IntPtr.Zero : ((INativeObject) action).Handle, native_actionType, native_previewPropertyName), "initWithAction:actionType:previewPropertyName:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr (base.SuperHandle, selInitWithActionActionTypePreviewPropertyName_Handle, action == null ? IntPtr.Zero : ((INativeObject) action).Handle, native_actionType, native_previewPropertyName), "initWithAction:actionType:previewPropertyName:");
			}
			// The temporary native strings are released only after InitializeHandle has returned.
			// Releasing them earlier would hand the native init freed pointers.
			NSString.ReleaseNative (native_actionType);
			NSString.ReleaseNative (native_previewPropertyName);
		}

		public virtual IFBOpenGraphAction Action {
			[Export ("action", ArgumentSemantic.Retain)]
			get {
				IFBOpenGraphAction ret;
				if (IsDirectBinding) {
					// The false argument tells GetINativeObject that the returned pointer is not
					// owned, so no extra reference is assumed.
					ret = Runtime.GetINativeObject<IFBOpenGraphAction> (Messaging.IntPtr_objc_msgSend (this.Handle, selActionHandle), false);
				} else {
					ret = Runtime.GetINativeObject<IFBOpenGraphAction> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selActionHandle), false);
				}
				// Caches only when the new refcount mode is off; with it on, the field stays
				// untouched.
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_Action_var = ret;
				return ret;
			}
			[Export ("setAction:", ArgumentSemantic.Retain)]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetAction_Handle, value == null ? IntPtr.Zero : ((INativeObject) value).Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetAction_Handle, value == null ? IntPtr.Zero : ((INativeObject) value).Handle);
				}
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_Action_var = value;
			}
		}

		public virtual string ActionType {
			[Export ("actionType", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selActionTypeHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selActionTypeHandle));
				}
			}
			[Export ("setActionType:", ArgumentSemantic.Copy)]
			set {
				// Null is refused before any native string is made. The getter, by contrast,
				// returns whatever NSString.FromHandle yields.
				if (value == null)
					throw new ArgumentNullException ("value");
				IntPtr native_value = NSString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetActionType_Handle, native_value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetActionType_Handle, native_value);
				}
				// Released right after the setter message, matching the Copy semantic: the native
				// side keeps its own copy.
				NSString.ReleaseNative (native_value);
			}
		}

		public virtual string PreviewPropertyName {
			[Export ("previewPropertyName", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selPreviewPropertyNameHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selPreviewPropertyNameHandle));
				}
			}
			[Export ("setPreviewPropertyName:", ArgumentSemantic.Copy)]
			set {
				// Same null rule and create–send–release order as ActionType.
				if (value == null)
					throw new ArgumentNullException ("value");
				IntPtr native_value = NSString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetPreviewPropertyName_Handle, native_value);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetPreviewPropertyName_Handle, native_value);
				}
				NSString.ReleaseNative (native_value);
			}
		}

		static NSString _FBPostObject;
		[Field ("FBPostObject", "__Internal")]
		public static NSString FBPostObject {
			get {
				// Loaded from the __Internal image on first access only; later reads return the
				// cached NSString.
				if (_FBPostObject == null)
					_FBPostObject = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBPostObject");
				return _FBPostObject;
			}
		}

		protected override void Dispose (bool disposing)
		{
			// The base disposal runs first. The cached Action is cleared only if that left the
			// handle at zero, so the field never outlives the native object.
			base.Dispose (disposing);
			if (Handle == IntPtr.Zero) {
				__mt_Action_var = null;
			}
		}

	} /* class FBOpenGraphActionParams */
}
