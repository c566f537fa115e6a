/*
 * Exposes two Objective-C classes to managed code: each wrapper holds a native object pointer and
 * turns property reads or method calls into Objective-C messages, using selector handles looked up
 * once in static fields. Every member chooses between objc_msgSend on Handle and objc_msgSendSuper
 * on SuperHandle according to IsDirectBinding, which each constructor other than the coder one
 * sets by comparing the runtime type's assembly with the binding assembly. The object-returning
 * getters of FBAppLinkData keep the last wrapper they returned in a private field when the new
 * refcount mode is off, and Dispose drops those fields once the handle is zero. Constructing
 * either class from an NSCoder always throws.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	/// <summary>
	/// Read-only wrapper with no setters: every getter sends its message again on each read, so
	/// values come from the native object each time rather than from a managed copy.
	/// </summary>
	[Register ("FBAppLinkData", true)]
	public class FBAppLinkData : NSObject {

		const string selActionIDs = "actionIDs";
		const string selActionTypes = "actionTypes";
		const string selArguments = "arguments";
		const string selOriginalQueryParameters = "originalQueryParameters";
		const string selOriginalURL = "originalURL";
		const string selRef = "ref";
		const string selRefererData = "refererData";
		const string selTargetURL = "targetURL";
		const string selUserAgent = "userAgent";

		/// <summary>
		/// The static handles are resolved once when the type initializes and are passed straight
		/// to every send below, so no getter looks up a selector per call.
		/// </summary>
		static readonly IntPtr selActionIDsHandle = Selector.GetHandle ("actionIDs");
		static readonly IntPtr selActionTypesHandle = Selector.GetHandle ("actionTypes");
		static readonly IntPtr selArgumentsHandle = Selector.GetHandle ("arguments");
		static readonly IntPtr selOriginalQueryParametersHandle = Selector.GetHandle ("originalQueryParameters");
		static readonly IntPtr selOriginalURLHandle = Selector.GetHandle ("originalURL");
		static readonly IntPtr selRefHandle = Selector.GetHandle ("ref");
		static readonly IntPtr selRefererDataHandle = Selector.GetHandle ("refererData");
		static readonly IntPtr selTargetURLHandle = Selector.GetHandle ("targetURL");
		static readonly IntPtr selUserAgentHandle = Selector.GetHandle ("userAgent");
		/// <summary>
		/// ClassHandle returns this pointer, which links the managed type to the native class named
		/// in the Register attribute.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBAppLinkData");
		
		public override IntPtr ClassHandle { get { return class_ptr; } }
		
		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppLinkData () : base (NSObjectFlag.Empty)
		{
			// The flag is true only when the concrete type is defined in the binding assembly; for
			// a subclass in another assembly it is false, and every send then goes through
			// SuperHandle to the native superclass implementation.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// InitializeHandle takes the pointer that init returns as this wrapper's native
				// object.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		
		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppLinkData (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Always throws, so this constructor never produces an instance even though it is
			// exported for initWithCoder:.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppLinkData (NSObjectFlag t) : base (t)
		{
			// Passing the flag to the base creates no native object, so this constructor only sets
			// the dispatch flag.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppLinkData (IntPtr handle) : base (handle)
		{
			// Wraps a native pointer that already exists; no init message is sent.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		public virtual string [] ActionIDs {
			[Export ("actionIDs")]
			get {
				if (IsDirectBinding) {
					// StringArrayFromHandle turns the returned native array of strings into a
					// managed string array.
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selActionIDsHandle));
				} else {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selActionIDsHandle));
				}
			}
		}
		
		public virtual string [] ActionTypes {
			[Export ("actionTypes")]
			get {
				if (IsDirectBinding) {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selActionTypesHandle));
				} else {
					return NSArray.StringArrayFromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selActionTypesHandle));
				}
			}
		}
		
		public virtual NSDictionary Arguments {
			[Export ("arguments")]
			get {
				NSDictionary ret;
				if (IsDirectBinding) {
					// Runtime.GetNSObject maps the returned pointer to a managed NSDictionary
					// wrapper.
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSend (this.Handle, selArgumentsHandle));
				} else {
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selArgumentsHandle));
				}
				// With the new refcount mode off, the wrapper is also stored in a field so this
				// object keeps a managed reference to it; each read replaces the previous value.
				if (!NSObject.IsNewRefcountEnabled ()) {
					this.__mt_Arguments_var = ret;
				}
				return ret;
			}
		}
		/// <summary>
		/// Holds the last Arguments wrapper under the old refcount mode; Dispose clears it.
		/// </summary>
		object __mt_Arguments_var;

		
		public virtual NSDictionary OriginalQueryParameters {
			[Export ("originalQueryParameters")]
			get {
				NSDictionary ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSend (this.Handle, selOriginalQueryParametersHandle));
				} else {
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selOriginalQueryParametersHandle));
				}
				// Same retention step as in Arguments, using this property's own field.
				if (!NSObject.IsNewRefcountEnabled ()) {
					this.__mt_OriginalQueryParameters_var = ret;
				}
				return ret;
			}
		}

		object __mt_OriginalQueryParameters_var;
		
		public virtual NSUrl OriginalURL {
			[Export ("originalURL")]
			get {
				NSUrl ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSend (this.Handle, selOriginalURLHandle));
				} else {
					ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selOriginalURLHandle));
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					this.__mt_OriginalURL_var = ret;
				}
				return ret;
			}
		}

		object __mt_OriginalURL_var;
		
		public virtual string Ref {
			[Export ("ref")]
			get {
				if (IsDirectBinding) {
					// NSString.FromHandle converts the returned native string into a managed
					// string.
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selRefHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selRefHandle));
				}
			}
		}
		
		public virtual NSDictionary RefererData {
			[Export ("refererData")]
			get {
				NSDictionary ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSend (this.Handle, selRefererDataHandle));
				} else {
					ret = Runtime.GetNSObject<NSDictionary> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selRefererDataHandle));
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					this.__mt_RefererData_var = ret;
				}
				return ret;
			}
		}

		object __mt_RefererData_var;
		
		public virtual NSUrl TargetUrl {
			[Export ("targetURL")]
			get {
				NSUrl ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSend (this.Handle, selTargetURLHandle));
				} else {
					ret = Runtime.GetNSObject<NSUrl> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selTargetURLHandle));
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					this.__mt_TargetUrl_var = ret;
				}
				return ret;
			}
		}

		object __mt_TargetUrl_var;
		
		public virtual string UserAgent {
			[Export ("userAgent")]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selUserAgentHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selUserAgentHandle));
				}
			}
		}
		
		/// <summary>
		/// base.Dispose runs first so that Handle already shows whether the native object was
		/// released; the cached wrappers are dropped only when it is zero, and are otherwise left
		/// in place.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			if (this.Handle == IntPtr.Zero) {
				this.__mt_Arguments_var = null;
				this.__mt_OriginalQueryParameters_var = null;
				this.__mt_OriginalURL_var = null;
				this.__mt_RefererData_var = null;
				this.__mt_TargetUrl_var = null;
			}
		}

	}

	/// <summary>
	/// Follows the same dispatch pattern as FBAppLinkData but has no properties, only one method,
	/// so it keeps no cached wrapper fields.
	/// </summary>
	[Register ("FBCacheDescriptor", true)]
	public class FBCacheDescriptor : NSObject {

		const string selPrefetchAndCacheForSession_ = "prefetchAndCacheForSession:";

		static readonly IntPtr selPrefetchAndCacheForSession_Handle = Selector.GetHandle ("prefetchAndCacheForSession:");
		static readonly IntPtr class_ptr = Class.GetHandle ("FBCacheDescriptor");
		
		public override IntPtr ClassHandle { get { return class_ptr; } }
		
		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBCacheDescriptor () : base (NSObjectFlag.Empty)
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
		public FBCacheDescriptor (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Always throws, exactly like the coder constructor of FBAppLinkData.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBCacheDescriptor (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBCacheDescriptor (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[Export ("prefetchAndCacheForSession:")]
		public virtual void PrefetchAndCacheForSession (FBSession session)
		{
			// Checking for null before session.Handle is read means a null argument raises
			// ArgumentNullException naming the parameter, rather than a NullReferenceException.
			if (session == null)
				throw new ArgumentNullException ("session");
			if (IsDirectBinding) {
				// Sends the session's native pointer as the single argument of
				// prefetchAndCacheForSession:; nothing is returned, so any result stays on the
				// native side.
				Messaging.void_objc_msgSend_IntPtr (this.Handle, selPrefetchAndCacheForSession_Handle, session.Handle);
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selPrefetchAndCacheForSession_Handle, session.Handle);
			}
		}
	}
}
