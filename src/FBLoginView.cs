/*
 * Binds the native FBLoginView class so managed code can create the sign-in view, read and write
 * its audience, login behaviour, permission lists and tooltip settings, and receive its callbacks.
 * Each constructor and property accessor forwards to the native object through an Objective-C
 * message whose selector handle is looked up once and cached in a static field. Each one sends
 * either directly to Handle or to SuperHandle, depending on IsDirectBinding. Callbacks reach
 * managed code either through an object assigned to Delegate or WeakDelegate, or through the four
 * C# events. The events install a private delegate subclass that turns each callback into an event
 * raise. Both routes share one native delegate slot, so using one route replaces the other.
 */
namespace MonoTouch.FacebookConnect {
	using System;
	using System.ComponentModel;
	
	using MonoTouch.Foundation;
	using MonoTouch.ObjCRuntime;
	using MonoTouch.UIKit;
	using MonoTouch.CoreGraphics;
	using MonoTouch.CoreLocation;
	using MonoTouch.AddressBook;
	
	using MonoTouch.CoreAnimation;
	using MonoTouch.GLKit;
	
	/// <summary>
	/// Exposes this managed type to the Objective-C runtime under the name FBLoginView, with the
	/// flag marking it as a wrapper around that existing native class.
	/// </summary>
	[Register ("FBLoginView", true)]
	public class FBLoginView : UIView {
		/// <summary>
		/// Each selector name is paired with a handle resolved once at type initialization; the
		/// accessors below pass only the handles, so no lookup happens per call.
		/// </summary>
		const string selDefaultAudience = "defaultAudience";
		static readonly IntPtr selDefaultAudienceHandle = Selector.GetHandle ("defaultAudience");
		const string selDelegate = "delegate";
		static readonly IntPtr selDelegateHandle = Selector.GetHandle ("delegate");
		const string selInitWithPublishPermissionsDefaultAudience_ = "initWithPublishPermissions:defaultAudience:";
		static readonly IntPtr selInitWithPublishPermissionsDefaultAudience_Handle = Selector.GetHandle ("initWithPublishPermissions:defaultAudience:");
		const string selInitWithReadPermissions_ = "initWithReadPermissions:";
		static readonly IntPtr selInitWithReadPermissions_Handle = Selector.GetHandle ("initWithReadPermissions:");
		const string selLoginBehavior = "loginBehavior";
		static readonly IntPtr selLoginBehaviorHandle = Selector.GetHandle ("loginBehavior");
		const string selPublishPermissions = "publishPermissions";
		static readonly IntPtr selPublishPermissionsHandle = Selector.GetHandle ("publishPermissions");
		const string selReadPermissions = "readPermissions";
		static readonly IntPtr selReadPermissionsHandle = Selector.GetHandle ("readPermissions");
		const string selSetDefaultAudience_ = "setDefaultAudience:";
		static readonly IntPtr selSetDefaultAudience_Handle = Selector.GetHandle ("setDefaultAudience:");
		const string selSetDelegate_ = "setDelegate:";
		static readonly IntPtr selSetDelegate_Handle = Selector.GetHandle ("setDelegate:");
		const string selSetLoginBehavior_ = "setLoginBehavior:";
		static readonly IntPtr selSetLoginBehavior_Handle = Selector.GetHandle ("setLoginBehavior:");
		const string selSetPublishPermissions_ = "setPublishPermissions:";
		static readonly IntPtr selSetPublishPermissions_Handle = Selector.GetHandle ("setPublishPermissions:");
		const string selSetReadPermissions_ = "setReadPermissions:";
		static readonly IntPtr selSetReadPermissions_Handle = Selector.GetHandle ("setReadPermissions:");
		const string selSetTooltipBehavior_ = "setTooltipBehavior:";
		static readonly IntPtr selSetTooltipBehavior_Handle = Selector.GetHandle ("setTooltipBehavior:");
		const string selSetTooltipColorStyle_ = "setTooltipColorStyle:";
		static readonly IntPtr selSetTooltipColorStyle_Handle = Selector.GetHandle ("setTooltipColorStyle:");
		const string selTooltipBehavior = "tooltipBehavior";
		static readonly IntPtr selTooltipBehaviorHandle = Selector.GetHandle ("tooltipBehavior");
		const string selTooltipColorStyle = "tooltipColorStyle";
		static readonly IntPtr selTooltipColorStyleHandle = Selector.GetHandle ("tooltipColorStyle");
		
		/// <summary>
		/// ClassHandle returns this handle, so the runtime treats instances as the native
		/// FBLoginView class.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBLoginView");
		
		public override IntPtr ClassHandle { get { return class_ptr; } }
		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginView () : base (NSObjectFlag.Empty)
		{
			// IsDirectBinding is true only when the runtime type's assembly is the binding's own
			// assembly. For a subclass declared elsewhere it is false, and messages go to
			// SuperHandle so that native calls reach the bound implementation rather than the
			// subclass's overrides.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The base constructor got NSObjectFlag.Empty, so no native object exists yet;
				// InitializeHandle stores the pointer that init returns as this object's handle.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		
		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginView (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Always throws, so this view cannot be created from an NSCoder.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		
		/// <summary>
		/// Leaves the native side uninitialized; only IsDirectBinding is set, and the caller is
		/// left to supply the handle.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginView (NSObjectFlag t) : base (t) 
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
	
		/// <summary>
		/// Wraps an already existing native instance at the given pointer; no init message is sent.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginView (IntPtr handle) : base (handle) 
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		#region Constructors

		[Export ("initWithReadPermissions:")]
		public FBLoginView (string[] readPermissions) : base (NSObjectFlag.Empty)
		{
			// A null array throws before any native object is made; an empty array is accepted and
			// becomes an empty NSArray.
			if (readPermissions == null)
				throw new ArgumentNullException ("readPermissions");
			// The temporary NSArray exists only for the init call and is disposed right after it,
			// once InitializeHandle has stored the result.
			NSArray nsreadPermissions= NSArray.FromStrings (readPermissions);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, selInitWithReadPermissions_Handle, nsreadPermissions.Handle), "initWithReadPermissions:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, selInitWithReadPermissions_Handle, nsreadPermissions.Handle), "initWithReadPermissions:");
			}
			nsreadPermissions.Dispose ();
			if (!NSObject.IsNewRefcountEnabled ()) {
				string[] gcRefs = this.ReadPermissions;
			}
		}
		
		[Export ("initWithPublishPermissions:defaultAudience:")]
		public FBLoginView (string[] publishPermissions, FBSessionDefaultAudience defaultAudience) : base (NSObjectFlag.Empty)
		{
			if (publishPermissions == null)
				throw new ArgumentNullException ("publishPermissions");
			NSArray nspublishPermissions= NSArray.FromStrings (publishPermissions);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The audience enum is passed as a 32-bit signed int alongside the array pointer.
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_int (this.Handle, selInitWithPublishPermissionsDefaultAudience_Handle, nspublishPermissions.Handle, (int)defaultAudience), "initWithPublishPermissions:defaultAudience:");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_int (this.SuperHandle, selInitWithPublishPermissionsDefaultAudience_Handle, nspublishPermissions.Handle, (int)defaultAudience), "initWithPublishPermissions:defaultAudience:");
			}
			nspublishPermissions.Dispose ();
			if (!NSObject.IsNewRefcountEnabled ()) {
				string[] gcRefs = this.PublishPermissions;
			}
		}		
		#endregion
		
		/// <summary>
		/// Audience values cross to native code as 32-bit signed ints, both when read and when
		/// written.
		/// </summary>
		public virtual FBSessionDefaultAudience DefaultAudience {
			[Export ("defaultAudience")]
			get {
				if (IsDirectBinding) {
					return (FBSessionDefaultAudience) Messaging.int_objc_msgSend (this.Handle, selDefaultAudienceHandle);
				} else {
					return (FBSessionDefaultAudience) Messaging.int_objc_msgSendSuper (this.SuperHandle, selDefaultAudienceHandle);
				}
			}
			[Export ("setDefaultAudience:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_int (this.Handle, selSetDefaultAudience_Handle, (int) value);
				} else {
					Messaging.void_objc_msgSendSuper_int (this.SuperHandle, selSetDefaultAudience_Handle, (int) value);
				}
			}
		}
		
		/// <summary>
		/// Uses an as-cast, so it returns null whenever the weak delegate is some other NSObject,
		/// including the private event delegate installed by the events below.
		/// </summary>
		public FBLoginViewDelegate Delegate {
			get { return WeakDelegate as FBLoginViewDelegate; }
			set { WeakDelegate = value; }
		}
		
		/// <summary>
		/// Same int transport as DefaultAudience; the enum's values must fit in 32 bits.
		/// </summary>
		public virtual FBSessionLoginBehavior LoginBehavior {
			[Export ("loginBehavior")]
			get {
				if (IsDirectBinding) {
					return (FBSessionLoginBehavior) Messaging.int_objc_msgSend (this.Handle, selLoginBehaviorHandle);
				} else {
					return (FBSessionLoginBehavior) Messaging.int_objc_msgSendSuper (this.SuperHandle, selLoginBehaviorHandle);
				}
			}
			[Export ("setLoginBehavior:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_int (this.Handle, selSetLoginBehavior_Handle, (int) value);
				} else {
					Messaging.void_objc_msgSendSuper_int (this.SuperHandle, selSetLoginBehavior_Handle, (int) value);
				}
			}
		}
		
		/// <summary>
		/// Each read builds a new managed string array from the native NSArray, so changing the
		/// returned array does not change the view; assign a new array instead.
		/// </summary>
		public virtual string[] PublishPermissions {
			[Export ("publishPermissions", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selPublishPermissionsHandle));
				} else {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selPublishPermissionsHandle));
				}
			}
			
			[Export ("setPublishPermissions:", ArgumentSemantic.Copy)]
			set {
				// Null throws; an empty array is sent as an empty NSArray. The temporary array is
				// disposed after the send.
				if (value == null)
					throw new ArgumentNullException ("value");
				var nsa = NSArray.FromStrings (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetPublishPermissions_Handle, nsa.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetPublishPermissions_Handle, nsa.Handle);
				}
				nsa.Dispose ();
			}
		}
		/// <summary>
		/// Behaves like PublishPermissions: every read returns a fresh copy, and the setter rejects
		/// null but accepts an empty array.
		/// </summary>
		public virtual string[] ReadPermissions {
			[Export ("readPermissions", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selReadPermissionsHandle));
				} else {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selReadPermissionsHandle));
				}
			}
			
			[Export ("setReadPermissions:", ArgumentSemantic.Copy)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var nsa = NSArray.FromStrings (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetReadPermissions_Handle, nsa.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetReadPermissions_Handle, nsa.Handle);
				}
				nsa.Dispose ();
			}
		}
		
		/// <summary>
		/// Unlike audience and login behaviour, the tooltip enums cross as unsigned 32-bit values.
		/// </summary>
		public virtual FBLoginViewTooltipBehavior TooltipBehavior {
			[Export ("tooltipBehavior")]
			get {
				if (IsDirectBinding) {
					return (FBLoginViewTooltipBehavior) Messaging.UInt32_objc_msgSend (this.Handle, selTooltipBehaviorHandle);
				} else {
					return (FBLoginViewTooltipBehavior) Messaging.UInt32_objc_msgSendSuper (this.SuperHandle, selTooltipBehaviorHandle);
				}
			}
			[Export ("setTooltipBehavior:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UInt32 (this.Handle, selSetTooltipBehavior_Handle, (uint) value);
				} else {
					Messaging.void_objc_msgSendSuper_UInt32 (this.SuperHandle, selSetTooltipBehavior_Handle, (uint) value);
				}
			}
		}
		
		public virtual FBTooltipColorStyle TooltipColorStyle {
			[Export ("tooltipColorStyle")]
			get {
				if (IsDirectBinding) {
					return (FBTooltipColorStyle) Messaging.UInt32_objc_msgSend (this.Handle, selTooltipColorStyleHandle);
				} else {
					return (FBTooltipColorStyle) Messaging.UInt32_objc_msgSendSuper (this.SuperHandle, selTooltipColorStyleHandle);
				}
			}
			[Export ("setTooltipColorStyle:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_UInt32 (this.Handle, selSetTooltipColorStyle_Handle, (uint) value);
				} else {
					Messaging.void_objc_msgSendSuper_UInt32 (this.SuperHandle, selSetTooltipColorStyle_Handle, (uint) value);
				}
			}
		}
		
		/// <summary>
		/// Untyped view of the native delegate slot; Delegate and the events both go through this
		/// property.
		/// </summary>
		public virtual NSObject WeakDelegate {
			[Export ("delegate")]
			get {
				NSObject ret;
				if (IsDirectBinding) {
					// Runtime.GetNSObject maps the returned pointer to its managed NSObject.
					ret = Runtime.GetNSObject<NSObject> (Messaging.IntPtr_objc_msgSend (this.Handle, selDelegateHandle));
				} else {
					ret = Runtime.GetNSObject<NSObject> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDelegateHandle));
				}
				// MarkDirty and the field assignment let the managed side keep its own reference
				// to whatever delegate was last read or set.
				base.MarkDirty ();
				__mt_WeakDelegate_var = ret;
				return ret;
			}
			[Export ("setDelegate:")]
			set {
				if (IsDirectBinding) {
					// A null value is sent as a zero pointer, which clears the native delegate.
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetDelegate_Handle, value == null ? IntPtr.Zero : value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetDelegate_Handle, value == null ? IntPtr.Zero : value.Handle);
				}
				base.MarkDirty ();
				__mt_WeakDelegate_var = value;
			}
		}

		/// <summary>
		/// Holds the last delegate seen through WeakDelegate, keeping that managed object reachable
		/// from this view; cleared in Dispose once the handle is gone.
		/// </summary>
		object __mt_WeakDelegate_var;

		
		/// <summary>
		/// Returns the private event delegate, creating one when the slot is empty or holds any
		/// other object. For example, after Delegate = myDelegate, subscribing to FetchedUserInfo
		/// replaces myDelegate. Assigning Delegate later likewise drops all event handlers.
		/// </summary>
		_FBLoginViewDelegate EnsureFBLoginViewDelegate ()
		{
			var del = WeakDelegate;
			if (del == null || !(del is _FBLoginViewDelegate)) {
				del = new _FBLoginViewDelegate ();
				WeakDelegate = del;
			}
			return (_FBLoginViewDelegate) del;
		}
		
		/// <summary>
		/// Both add and remove go through EnsureFBLoginViewDelegate, so even a remove installs the
		/// event delegate if it is absent.
		/// </summary>
		public event EventHandler<FBLoginViewUserInfoEventArgs> FetchedUserInfo {
			add { EnsureFBLoginViewDelegate ().fetchedUserInfo += value; }
			remove { EnsureFBLoginViewDelegate ().fetchedUserInfo -= value; }
		}
		
		public event EventHandler<FBLoginViewErrorEventArgs> HandleError {
			add { EnsureFBLoginViewDelegate ().handleError += value; }
			remove { EnsureFBLoginViewDelegate ().handleError -= value; }
		}
		
		public event EventHandler ShowingLoggedInUser {
			add { EnsureFBLoginViewDelegate ().showingLoggedInUser += value; }
			remove { EnsureFBLoginViewDelegate ().showingLoggedInUser -= value; }
		}

		public event EventHandler ShowingLoggedOutUser {
			add { EnsureFBLoginViewDelegate ().showingLoggedOutUser += value; }
			remove { EnsureFBLoginViewDelegate ().showingLoggedOutUser -= value; }
		}

		/// <summary>
		/// Turns each of the four callbacks into a raise of the matching handler field below,
		/// passing the login view as the sender.
		/// </summary>
		[Register]
		sealed class _FBLoginViewDelegate : FBLoginViewDelegate
		{
			public _FBLoginViewDelegate ()
			{
				// Set to false because this is a managed subclass, so any messages it sends go to
				// its superclass implementation.
				IsDirectBinding = false;
			}
						
			[Preserve (Conditional=true)]
			public override void FetchedUserInfo (FBLoginView loginView, IFBGraphUser user)
			{
				// Copies the handler field to a local first, so a handler removed between the null
				// check and the call cannot cause a null invocation.
				var tmp = this.fetchedUserInfo;
				if (tmp != null) {
					// The user object is wrapped in event args unchanged.
					var args = new FBLoginViewUserInfoEventArgs (user);
					tmp(loginView, args);
				}
			}

			[Preserve (Conditional=true)]
			public override void HandleError (FBLoginView loginView, NSError error)
			{
				var tmp = this.handleError;
				if (tmp != null) {
					// The NSError is passed to handlers inside FBLoginViewErrorEventArgs.
					var args = new FBLoginViewErrorEventArgs (error);
					tmp(loginView, args);
				}
			}

			[Preserve (Conditional=true)]
			public override void ShowingLoggedInUser (FBLoginView loginView)
			{
				var tmp = this.showingLoggedInUser;
				if (tmp != null) {
					// The two display callbacks carry no data, so EventArgs.Empty is used.
					tmp(loginView, EventArgs.Empty);
				}
			}

			[Preserve (Conditional=true)]
			public override void ShowingLoggedOutUser (FBLoginView loginView)
			{
				var tmp = this.showingLoggedOutUser;
				if (tmp != null) {
					tmp(loginView, EventArgs.Empty);
				}
			}

			/// <summary>
			/// These fields are written by the event accessors of FBLoginView through
			/// EnsureFBLoginViewDelegate and read only by the overrides above.
			/// </summary>
			internal EventHandler<FBLoginViewUserInfoEventArgs> fetchedUserInfo;
			internal EventHandler<FBLoginViewErrorEventArgs> handleError;
			internal EventHandler showingLoggedInUser;
			internal EventHandler showingLoggedOutUser;

		}
		
		protected override void Dispose (bool disposing) 
		{
			base.Dispose (disposing);
			// The field is cleared only once the base disposal has zeroed the handle, dropping the
			// managed delegate reference together with the native object.
			if (Handle == IntPtr.Zero)
				__mt_WeakDelegate_var = null;
		}
	}
}
