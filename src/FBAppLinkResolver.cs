/*
 * Exposes two Objective-C classes to managed code by sending messages through the Objective-C
 * runtime: a resolver that turns one URL or an array of URLs into an asynchronous task, and the
 * task type whose state and outcome can be queried. Every wrapper resolves its selector and class
 * handles once into static fields. On each call it chooses between messaging the instance directly
 * and messaging the superclass implementation, based on the IsDirectBinding flag set in the
 * constructors. Native pointers that come back are wrapped with Runtime.GetNSObject. Resolver
 * calls return a BFTask, which is then read through Error, Exception, IsCancelled, IsCompleted and
 * Result.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect
{
	/// <summary>
	/// Registers the managed class under the native name FBAppLinkResolver, so the runtime maps
	/// instances of that native class to this type.
	/// </summary>
	[MonoTouch.Foundation.RegisterAttribute ("FBAppLinkResolver", true)]
	public class FBAppLinkResolver : MonoTouch.Foundation.NSObject {
		/// <summary>
		/// Selector names; the trailing colon marks the single argument each one takes.
		/// </summary>
		const string selAppLinkFromURLInBackground_=@"appLinkFromURLInBackground:";
		const string selAppLinksFromURLsInBackground_=@"appLinksFromURLsInBackground:";
		const string selResolver=@"resolver";

		/// <summary>
		/// Holds the last object returned by GetResolver when the new reference-count mode is off,
		/// which keeps its managed wrapper reachable.
		/// </summary>
		static object __mt_GetResolver_var_static;

		public override IntPtr ClassHandle { get { return class_ptr; } }
		
		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppLinkResolver() : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type lives in the same assembly as
			// Messaging.this_assembly; a subclass from another assembly gets false, and its calls
			// go to the superclass implementation through SuperHandle.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// Sends init and adopts the returned pointer as this object's handle; the base was
				// built with NSObjectFlag.Empty, so no handle exists before this point.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		
		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppLinkResolver(NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Decoding from an archive is rejected because the native type is not treated as
			// conforming to NSCoding.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppLinkResolver(NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		/// <summary>
		/// Wraps an existing native pointer without sending init.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppLinkResolver(System.IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		/// <summary>
		/// Resolved once when the type loads, so each call reuses the handle instead of looking up
		/// the selector again.
		/// </summary>
		static readonly IntPtr selAppLinkFromURLInBackground_Handle = Selector.GetHandle (selAppLinkFromURLInBackground_);
		static readonly IntPtr selAppLinksFromURLsInBackground_Handle = Selector.GetHandle (selAppLinksFromURLsInBackground_);
		static readonly IntPtr selResolverHandle = Selector.GetHandle (selResolver);
		static readonly IntPtr class_ptr = Class.GetHandle ("FBAppLinkResolver");
		
		public static FBAppLinkResolver GetResolver {
			[Export ("resolver")]
			get {
				// Class method: the message goes to class_ptr rather than to an instance, and the
				// returned pointer is wrapped as an FBAppLinkResolver.
				var __ret = Runtime.GetNSObject<FBAppLinkResolver>(Messaging.IntPtr_objc_msgSend(class_ptr, selResolverHandle));
				// With new reference counting enabled, the wrapper is returned as is; otherwise it
				// is also stored in the static field, replacing the previous value on each call.
				if (NSObject.IsNewRefcountEnabled ()) return __ret; __mt_GetResolver_var_static = __ret; return __ret;
			}
		}
		
		[Export ("appLinkFromURLInBackground:")]
		public virtual BFTask AppLinkFromUrl(NSUrl url) {
			// Checked before any message is sent, because url.Handle cannot be read from a null
			// reference.
			if(url == null)
				throw new ArgumentNullException("url");
			if (IsDirectBinding) {
				return Runtime.GetNSObject<BFTask>(Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, FBAppLinkResolver.selAppLinkFromURLInBackground_Handle, url.Handle));
			} else {
				return Runtime.GetNSObject<BFTask>(Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, FBAppLinkResolver.selAppLinkFromURLInBackground_Handle, url.Handle));
			}
		}
		
		[Export ("appLinksFromURLsInBackground:")]
		public virtual BFTask AppLinksFromUrls(NSUrl[] urls) {
			if (urls == null)
				throw new ArgumentNullException ("urls");
			// Copies the managed array into an NSArray, so for two URLs the native method receives
			// a two-element array in the same order.
			NSArray nsa_urls = NSArray.FromNSObjects(urls);
			BFTask __ret;
			if (IsDirectBinding) {
				__ret = Runtime.GetNSObject<BFTask>(Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, FBAppLinkResolver.selAppLinksFromURLsInBackground_Handle, nsa_urls.Handle));
			} else {
				__ret = Runtime.GetNSObject<BFTask>(Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, FBAppLinkResolver.selAppLinksFromURLsInBackground_Handle, nsa_urls.Handle));
			}
			// Disposes the temporary array wrapper only after the message has returned and the
			// result has already been wrapped.
			nsa_urls.Dispose ();
			return __ret;
		}
	}
	
	/// <summary>
	/// Follows the same registration and dispatch pattern as the resolver, but every member is a
	/// read-only query that takes no arguments.
	/// </summary>
	[MonoTouch.Foundation.RegisterAttribute ("BFTask", true)]
	public class BFTask : MonoTouch.Foundation.NSObject {
		const string selError=@"error";
		const string selException=@"exception";
		const string selIsCancelled=@"isCancelled";
		const string selIsCompleted=@"isCompleted";
		const string selResult=@"result";

		public override IntPtr ClassHandle { get { return class_ptr; } }
		
		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public BFTask() : base (NSObjectFlag.Empty)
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
		public BFTask(NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public BFTask(NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public BFTask(System.IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		static readonly IntPtr selErrorHandle = Selector.GetHandle (selError);
		static readonly IntPtr selExceptionHandle = Selector.GetHandle (selException);
		static readonly IntPtr selIsCancelledHandle = Selector.GetHandle (selIsCancelled);
		static readonly IntPtr selIsCompletedHandle = Selector.GetHandle (selIsCompleted);
		static readonly IntPtr selResultHandle = Selector.GetHandle (selResult);
		static readonly IntPtr class_ptr = Class.GetHandle ("BFTask");
		
		/// <summary>
		/// A null native pointer becomes null through GetNSObject, so a task without an error
		/// yields null here.
		/// </summary>
		[Export ("error")]
		public virtual NSError Error() {
			if (IsDirectBinding) {
				return Runtime.GetNSObject<NSError>(Messaging.IntPtr_objc_msgSend (this.Handle, selErrorHandle));
			} else {
				return Runtime.GetNSObject<NSError>(Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selErrorHandle));
			}
		}
		
		[Export ("exception")]
		public virtual NSException Exception() {
			if (IsDirectBinding) {
				return Runtime.GetNSObject<NSException>(Messaging.IntPtr_objc_msgSend (this.Handle, selExceptionHandle));
			} else {
				return Runtime.GetNSObject<NSException>(Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selExceptionHandle));
			}
		}
		
		/// <summary>
		/// Returns the native BOOL marshalled to a managed bool.
		/// </summary>
		[Export ("isCancelled")]
		public virtual bool IsCancelled() {
			if (IsDirectBinding) {
				return Messaging.bool_objc_msgSend (this.Handle, selIsCancelledHandle);
			} else {
				return Messaging.bool_objc_msgSendSuper (this.SuperHandle, selIsCancelledHandle);
			}
		}
		
		[Export ("isCompleted")]
		public virtual bool IsCompleted() {
			if (IsDirectBinding) {
				return Messaging.bool_objc_msgSend (this.Handle, selIsCompletedHandle);
			} else {
				return Messaging.bool_objc_msgSendSuper (this.SuperHandle, selIsCompletedHandle);
			}
		}
		
		/// <summary>
		/// The result is typed as a plain NSObject, so callers must cast it to the concrete type
		/// they expect.
		/// </summary>
		[Export ("result")]
		public virtual NSObject Result() {
			if (IsDirectBinding) {
				return Runtime.GetNSObject<NSObject>(Messaging.IntPtr_objc_msgSend (this.Handle, selResultHandle));
			} else {
				return Runtime.GetNSObject<NSObject>(Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selResultHandle));
			}
		}
	}
}
