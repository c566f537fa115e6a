/*
 * Binds the native FBRequestConnection Objective-C class to managed code, with each member sending
 * an Objective-C message through the runtime's objc_msgSend helpers and converting arguments and
 * results between managed and native forms. Instance members send to Handle when IsDirectBinding
 * is true and to SuperHandle otherwise, and every constructor sets that flag before any message
 * goes out. The static start methods wrap a managed FBRequestHandler in a stack block, send a
 * class-level selector to class_ptr, and wrap the returned native pointer as an
 * FBRequestConnection. Each start method has two Task wrappers that complete from the handler's
 * error or result. Retained property values are cached in fields when the new refcount mode is
 * off, and Dispose clears those fields once the handle is gone.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using MonoTouch.ObjCRuntime;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using MonoTouch.CoreLocation;

namespace MonoTouch.FacebookConnect {
	[Register("FBRequestConnection", true)]
	public partial class FBRequestConnection : NSObject {
		/// <summary>
		/// The native class is looked up by name once per process. Static start methods send their
		/// messages to this pointer, so a class method runs rather than an instance method.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBRequestConnection");
		
		/// <summary>
		/// Reports the looked-up class so the runtime maps this managed type to the matching native
		/// class when it allocates or wraps instances.
		/// </summary>
		public override IntPtr ClassHandle { get { return class_ptr; } }
		
		/// <summary>
		/// Plain init. IsDirectBinding has to be set before the message is sent, because the branch
		/// below picks the receiver from it.
		/// </summary>
		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBRequestConnection () : base (NSObjectFlag.Empty)
		{
			// The flag is true only when the runtime type lives in the same assembly as the
			// binding's Messaging class. A subclass declared in another assembly gets false, so
			// its messages go through objc_msgSendSuper and reach the native implementation
			// instead of being routed back to managed overrides.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// InitializeHandle takes the pointer that init returns as this object's handle.
				// The string names the selector that produced it.
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, MonoTouch.ObjCRuntime.Selector.Init), "init");
			} else {
				// A subclass in another assembly sends init to SuperHandle, so the native
				// superclass initializer runs on the subclass's object.
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, MonoTouch.ObjCRuntime.Selector.Init), "init");
			}
		}
		
		/// <summary>
		/// Keyed unarchiving is not supported for this binding. Any call to this constructor throws
		/// before a native object is created.
		/// </summary>
		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBRequestConnection (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		
		/// <summary>
		/// Lets a subclass chain here and choose its own native initializer later. Only the binding
		/// flag is set.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBRequestConnection (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		/// <summary>
		/// Wraps a native object that already exists, such as a pointer that a start method hands
		/// to Runtime.GetNSObject. No init message is sent.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBRequestConnection (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		/// <summary>
		/// Selector names are resolved to handles once in static fields, so each call reuses them
		/// instead of registering the name again.
		/// </summary>
		const string selInitWithTimeout_ = "initWithTimeout:";
		static readonly IntPtr selInitWithTimeout_Handle = Selector.GetHandle ("initWithTimeout:");
		[Export ("initWithTimeout:")]
		public FBRequestConnection (double timeout) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The timeout goes out as a native double through the Double-typed send variant,
				// so it is not narrowed or boxed on the way.
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend_Double (this.Handle, selInitWithTimeout_Handle, timeout), "initWithTimeout:");
			} else {
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper_Double (this.SuperHandle, selInitWithTimeout_Handle, timeout), "initWithTimeout:");
			}
		}
		
		const string selAddRequestCompletionHandler_ = "addRequest:completionHandler:";
		static readonly IntPtr selAddRequestCompletionHandler_Handle = Selector.GetHandle ("addRequest:completionHandler:");
		/// <summary>
		/// Queues one request with its own completion block on this connection. Requests are added
		/// before Start is called.
		/// </summary>
		[Export ("addRequest:completionHandler:")]
		public unsafe virtual void AddRequest (FBRequest request, FBRequestHandler handler)
		{
			// The handler is checked first, so nothing native has been allocated when this throws.
			if (handler == null)
				throw new ArgumentNullException ("handler");
			// The block literal lives on this method's stack and is valid only until the method
			// returns. By the Objective-C block rule, a callee that keeps a block has to copy it.
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			// SetupBlock points the block's invoke function at the SDFBRequestHandler trampoline
			// and attaches the managed delegate, so the native side can call back into managed
			// code.
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			if (IsDirectBinding) {
				// A null request is sent as nil. The block is passed by its address.
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr_IntPtr (this.Handle, selAddRequestCompletionHandler_Handle, request == null ? IntPtr.Zero : request.Handle, (IntPtr) block_ptr_handler);
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, selAddRequestCompletionHandler_Handle, request == null ? IntPtr.Zero : request.Handle, (IntPtr) block_ptr_handler);
			}
			// Cleanup comes only after the send returns, because the stack block must stay valid
			// for the whole native call. It drops this method's hold on the delegate.
			block_ptr_handler->CleanupBlock ();
		}
		
		/// <summary>
		/// Same as the two-argument overload, plus a name for the request's entry inside the batch.
		/// </summary>
		const string selAddRequestCompletionHandlerBatchEntryName_ = "addRequest:completionHandler:batchEntryName:";
		static readonly IntPtr selAddRequestCompletionHandlerBatchEntryName_Handle = Selector.GetHandle ("addRequest:completionHandler:batchEntryName:");
		[Export ("addRequest:completionHandler:batchEntryName:")]
		public unsafe virtual void AddRequest (FBRequest request, FBRequestHandler handler, string batchEntryName)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			// The entry name is turned into a native string before the block is set up. It is
			// released after the send.
			var nsbatchEntryName = NSString.CreateNative (batchEntryName);
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			if (IsDirectBinding) {
				// There are three pointer arguments in selector order: request, block, then entry
				// name.
				ApiDefinition.Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr (this.Handle, selAddRequestCompletionHandlerBatchEntryName_Handle, request == null ? IntPtr.Zero : request.Handle, (IntPtr) block_ptr_handler, nsbatchEntryName);
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_IntPtr_IntPtr (this.SuperHandle, selAddRequestCompletionHandlerBatchEntryName_Handle, request == null ? IntPtr.Zero : request.Handle, (IntPtr) block_ptr_handler, nsbatchEntryName);
			}
			block_ptr_handler->CleanupBlock ();
			// Releasing the native string balances CreateNative. Without it, each call would leave
			// one native string behind.
			NSString.ReleaseNative (nsbatchEntryName);
		}
		
		const string selAddRequestCompletionHandlerBatchParameters_ = "addRequest:completionHandler:batchParameters:";
		static readonly IntPtr selAddRequestCompletionHandlerBatchParameters_Handle = Selector.GetHandle ("addRequest:completionHandler:batchParameters:");
		/// <summary>
		/// Same as the base overload, with a dictionary of batch parameters passed through
		/// unchanged.
		/// </summary>
		[Export ("addRequest:completionHandler:batchParameters:")]
		public unsafe virtual void AddRequest (FBRequest request, FBRequestHandler handler, NSDictionary batchParameters)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			if (IsDirectBinding) {
				// A null dictionary is sent as nil, so the native side sees no batch parameters.
				ApiDefinition.Messaging.void_objc_msgSend_IntPtr_IntPtr_IntPtr (this.Handle, selAddRequestCompletionHandlerBatchParameters_Handle, request == null ? IntPtr.Zero : request.Handle, (IntPtr) block_ptr_handler, batchParameters == null ? IntPtr.Zero : batchParameters.Handle);
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_IntPtr_IntPtr (this.SuperHandle, selAddRequestCompletionHandlerBatchParameters_Handle, request == null ? IntPtr.Zero : request.Handle, (IntPtr) block_ptr_handler, batchParameters == null ? IntPtr.Zero : batchParameters.Handle);
			}
			block_ptr_handler->CleanupBlock ();
		}
		
		const string selErrorBehavior = "errorBehavior";
		static readonly IntPtr selErrorBehaviorHandle = Selector.GetHandle ("errorBehavior");
		const string selSetErrorBehavior_ = "setErrorBehavior:";
		static readonly IntPtr selSetErrorBehavior_Handle = Selector.GetHandle ("setErrorBehavior:");
		/// <summary>
		/// The error behavior enum crosses the native boundary as an int in both directions.
		/// </summary>
		public virtual FBRequestConnectionErrorBehavior ErrorBehavior {
			[Export ("errorBehavior", ArgumentSemantic.Assign)]
			get {
				if (IsDirectBinding) {
					// The native int is cast back to the enum without any check. An out-of-range
					// value becomes an unnamed enum value and does not throw.
					return (FBRequestConnectionErrorBehavior) global::MonoTouch.ObjCRuntime.Messaging.int_objc_msgSend (this.Handle, selErrorBehaviorHandle);
				} else {
					return (FBRequestConnectionErrorBehavior) global::MonoTouch.ObjCRuntime.Messaging.int_objc_msgSendSuper (this.SuperHandle, selErrorBehaviorHandle);
				}
			}
			[Export ("setErrorBehavior:", ArgumentSemantic.Assign)]
			 set {
				if (IsDirectBinding) {
					// The setter widens the enum to its int value before sending.
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (this.Handle, selSetErrorBehavior_Handle, (int) value);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_int (this.SuperHandle, selSetErrorBehavior_Handle, (int) value);
				}
			}
		}
		
		const string selUrlRequest = "urlRequest";
		static readonly IntPtr selUrlRequestHandle = Selector.GetHandle ("urlRequest");
		const string selSetUrlRequest_ = "setUrlRequest:";
		static readonly IntPtr selSetUrlRequest_Handle = Selector.GetHandle ("setUrlRequest:");
		/// <summary>
		/// Holds a managed reference to the last request read or written. When the new refcount
		/// mode is off, this keeps the managed wrapper alive as long as this connection is.
		/// </summary>
		object __mt_UrlRequest_var;
		public virtual NSMutableUrlRequest UrlRequest {
			[Export ("urlRequest", ArgumentSemantic.Retain)]
			get {
				NSMutableUrlRequest ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSMutableUrlRequest> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selUrlRequestHandle));
				} else {
					ret = Runtime.GetNSObject<NSMutableUrlRequest> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selUrlRequestHandle));
				}
				// Only the cache assignment depends on the refcount check. The return on the same
				// line runs in every case.
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_UrlRequest_var = ret; return ret;
			}
			[Export ("setUrlRequest:", ArgumentSemantic.Retain)]
			 set {
				// A null value throws before any message is sent, so this setter cannot clear the
				// native request.
				if (value == null)
					throw new ArgumentNullException ("value");
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetUrlRequest_Handle, value.Handle);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetUrlRequest_Handle, value.Handle);
				}
				// The cached field is updated only after the native setter has run, so it mirrors
				// what was actually sent.
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_UrlRequest_var = value;
			}
		}
		
		const string selUrlResponse = "urlResponse";
		static readonly IntPtr selUrlResponseHandle = Selector.GetHandle ("urlResponse");
		/// <summary>
		/// Plays the same keep-alive role as the request cache, for the response wrapper.
		/// </summary>
		object __mt_UrlResponse_var;
		/// <summary>
		/// A read-only view of the HTTP response that the native connection records.
		/// </summary>
		public virtual NSHttpUrlResponse UrlResponse {
			[Export ("urlResponse", ArgumentSemantic.Retain)]
			get {
				NSHttpUrlResponse ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSHttpUrlResponse> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selUrlResponseHandle));
				} else {
					ret = Runtime.GetNSObject<NSHttpUrlResponse> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selUrlResponseHandle));
				}
				// As in the request getter, the return runs whether or not the cache is written.
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_UrlResponse_var = ret; return ret;
			}
		}
		
		/// <summary>
		/// Holds the native string constant after the first read, so the symbol lookup runs once.
		/// </summary>
		static NSString _NonJSONResponseProperty;
		
		/// <summary>
		/// The property reads an exported string constant from the process image instead of sending
		/// a message.
		/// </summary>
		[Field ("FBNonJSONResponseProperty", "__Internal")]
		public static NSString NonJSONResponseProperty {
			get {
				// Reads before the first load see null and trigger the lookup. Later reads return
				// the stored NSString.
				if (_NonJSONResponseProperty == null)
					_NonJSONResponseProperty = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBNonJSONResponseProperty");
				return _NonJSONResponseProperty;
			}
		}
		
		const string selCancel = "cancel";
		static readonly IntPtr selCancelHandle = Selector.GetHandle ("cancel");
		/// <summary>
		/// Sends cancel to this connection. Like Start, it uses the direct-or-super branch because
		/// it is an instance message.
		/// </summary>
		[Export ("cancel")]
		public virtual void Cancel ()
		{
			if (IsDirectBinding) {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (this.Handle, selCancelHandle);
			} else {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper (this.SuperHandle, selCancelHandle);
			}
		}
		
		const string selStartForDeleteObjectCompletionHandler_ = "startForDeleteObject:completionHandler:";
		static readonly IntPtr selStartForDeleteObjectCompletionHandler_Handle = Selector.GetHandle ("startForDeleteObject:completionHandler:");
		/// <summary>
		/// Sends a class message that creates a connection for deleting the given object, with the
		/// handler as its completion block, and returns the wrapped connection.
		/// </summary>
		[Export ("startForDeleteObject:completionHandler:")]
		public unsafe static FBRequestConnection DeleteObject (NSObject aObject, FBRequestHandler handler)
		{
			// Every static start method rejects a null handler first, because the block must carry
			// a delegate for the trampoline to call.
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			// Class methods have no subclass receiver to consider, so there is no IsDirectBinding
			// branch here. A null object is sent as nil.
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selStartForDeleteObjectCompletionHandler_Handle, aObject == null ? IntPtr.Zero : aObject.Handle, (IntPtr) block_ptr_handler));
			// The stack block is cleaned up only once the native method has returned its
			// connection pointer.
			block_ptr_handler->CleanupBlock ();
			return ret;
		}

		/// <summary>
		/// Turns the callback into a Task, and the connection the start call returns is dropped.
		/// </summary>
		public static Task<FBRequestResult> DeleteObjectAsync (
			NSObject aObject)
		{
			// The completion source is captured by the lambda. The task finishes only when the
			// native side calls the handler.
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			DeleteObject (
				aObject,
				(connection, result, error) => {
				// An error takes precedence. If error is non-null, the task faults with
				// NSErrorException even when a result was also delivered. If error is null, the
				// task completes with a result that pairs the connection and the result object.
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Same as the overload above, but also hands the started connection back through the out
		/// parameter, so a caller can cancel it or read its response.
		/// </summary>
		public static Task<FBRequestResult> DeleteObjectAsync (
			NSObject aObject, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			// The out value is assigned as soon as the start call returns, before the task has
			// finished.
			_result = DeleteObject (
				aObject,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartWithGraphPathCompletionHandler_ = "startWithGraphPath:completionHandler:";
		static readonly IntPtr selStartWithGraphPathCompletionHandler_Handle = Selector.GetHandle ("startWithGraphPath:completionHandler:");
		/// <summary>
		/// Starts a request for the given graph path and returns its connection. Only the path and
		/// the completion block are sent.
		/// </summary>
		[Export ("startWithGraphPath:completionHandler:")]
		public unsafe static FBRequestConnection GetFromGraphPath (string graphPath, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			// The path is converted before the block is set up. It is released after the call, in
			// the same order as the block cleanup.
			var nsgraphPath = NSString.CreateNative (graphPath);
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selStartWithGraphPathCompletionHandler_Handle, nsgraphPath, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			NSString.ReleaseNative (nsgraphPath);
			return ret;
		}

		/// <summary>
		/// Task form of GetFromGraphPath. The task faults on a non-null error and otherwise
		/// completes with the connection and result.
		/// </summary>
		public static Task<FBRequestResult> GetFromGraphPathAsync (
			string graphPath)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			GetFromGraphPath (
				graphPath,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Also returns the connection through the out parameter, assigned before the task
		/// completes.
		/// </summary>
		public static Task<FBRequestResult> GetFromGraphPathAsync (
			string graphPath, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = GetFromGraphPath (
				graphPath,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForMeWithCompletionHandler_ = "startForMeWithCompletionHandler:";
		static readonly IntPtr selStartForMeWithCompletionHandler_Handle = Selector.GetHandle ("startForMeWithCompletionHandler:");
		/// <summary>
		/// Takes no argument besides the handler, so the send carries a single pointer: the block.
		/// </summary>
		[Export ("startForMeWithCompletionHandler:")]
		public unsafe static FBRequestConnection GetMe (FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selStartForMeWithCompletionHandler_Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			return ret;
		}

		/// <summary>
		/// Task form of GetMe, built on the same completion-source pattern as the other wrappers.
		/// </summary>
		public static Task<FBRequestResult> GetMeAsync ()
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			GetMe (
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// The connection from GetMe is returned through the out parameter, while the result
		/// arrives through the task.
		/// </summary>
		public static Task<FBRequestResult> GetMeAsync (out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = GetMe (
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForMyFriendsWithCompletionHandler_ = "startForMyFriendsWithCompletionHandler:";
		static readonly IntPtr selStartForMyFriendsWithCompletionHandler_Handle = Selector.GetHandle ("startForMyFriendsWithCompletionHandler:");
		/// <summary>
		/// Has the same shape as GetMe, with a different class selector.
		/// </summary>
		[Export ("startForMyFriendsWithCompletionHandler:")]
		public unsafe static FBRequestConnection GetMyFriends (FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selStartForMyFriendsWithCompletionHandler_Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			return ret;
		}

		/// <summary>
		/// Task form of GetMyFriends. A handler call with a non-null error faults the task with
		/// NSErrorException.
		/// </summary>
		public static Task<FBRequestResult> GetMyFriendsAsync ()
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			GetMyFriends (
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Gives back the started connection together with the task.
		/// </summary>
		public static Task<FBRequestResult> GetMyFriendsAsync (out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = GetMyFriends (
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForPostWithGraphPathGraphObjectCompletionHandler_ = "startForPostWithGraphPath:graphObject:completionHandler:";
		static readonly IntPtr selStartForPostWithGraphPathGraphObjectCompletionHandler_Handle = Selector.GetHandle ("startForPostWithGraphPath:graphObject:completionHandler:");
		/// <summary>
		/// Posts a graph object to a path. The object is passed through its native Handle, and null
		/// is sent as nil.
		/// </summary>
		[Export ("startForPostWithGraphPath:graphObject:completionHandler:")]
		public unsafe static FBRequestConnection PostGraphPath (string graphPath, IFBGraphObjectProtocol graphObject, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			var nsgraphPath = NSString.CreateNative (graphPath);
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			// Arguments go out in selector order: path string, graph object, block.
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selStartForPostWithGraphPathGraphObjectCompletionHandler_Handle, nsgraphPath, graphObject == null ? IntPtr.Zero : graphObject.Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			// The path string is released only after the send, because the native method reads it
			// during the call.
			NSString.ReleaseNative (nsgraphPath);
			return ret;
		}

		/// <summary>
		/// Task form of PostGraphPath. It completes when the handler fires.
		/// </summary>
		public static Task<FBRequestResult> PostGraphPathAsync (
			string graphPath, IFBGraphObjectProtocol graphObject)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			PostGraphPath (
				graphPath, graphObject,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Adds the out connection to the task form of PostGraphPath.
		/// </summary>
		public static Task<FBRequestResult> PostGraphPathAsync (
			string graphPath, IFBGraphObjectProtocol graphObject, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = PostGraphPath (
				graphPath, graphObject,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForPostOpenGraphObjectCompletionHandler_ = "startForPostOpenGraphObject:completionHandler:";
		static readonly IntPtr selStartForPostOpenGraphObjectCompletionHandler_Handle = Selector.GetHandle ("startForPostOpenGraphObject:completionHandler:");
		/// <summary>
		/// Posts an existing open graph object. Only its native handle and the block are sent.
		/// </summary>
		[Export ("startForPostOpenGraphObject:completionHandler:")]
		public unsafe static FBRequestConnection PostOpenGraphObject (IFBOpenGraphObject aObject, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selStartForPostOpenGraphObjectCompletionHandler_Handle, aObject == null ? IntPtr.Zero : aObject.Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			return ret;
		}

		/// <summary>
		/// Task form of the single-object post.
		/// </summary>
		public static Task<FBRequestResult> PostOpenGraphObjectAsync (
			IFBOpenGraphObject aObject)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			PostOpenGraphObject (
				aObject,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Out-parameter variant of the single-object post wrapper.
		/// </summary>
		public static Task<FBRequestResult> PostOpenGraphObjectAsync (
			IFBOpenGraphObject aObject, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = PostOpenGraphObject (
				aObject,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForPostOpenGraphObjectWithTypeTitleImageUrlDescriptionObjectPropertiesCompletionHandler_ = "startForPostOpenGraphObjectWithType:title:image:url:description:objectProperties:completionHandler:";
		static readonly IntPtr selStartForPostOpenGraphObjectWithTypeTitleImageUrlDescriptionObjectPropertiesCompletionHandler_Handle = Selector.GetHandle ("startForPostOpenGraphObjectWithType:title:image:url:description:objectProperties:completionHandler:");
		/// <summary>
		/// Builds and posts an object from separate fields. Three managed strings become native
		/// strings, and the other object arguments pass their handles or nil.
		/// </summary>
		[Export ("startForPostOpenGraphObjectWithType:title:image:url:description:objectProperties:completionHandler:")]
		public unsafe static FBRequestConnection PostOpenGraphObject (string aType, string title, NSObject image, NSObject url, string description, NSDictionary objectProperties, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			// All three strings are created before the send and each is released after it.
			// Releasing any of them early would pass a dead pointer.
			var nsaType = NSString.CreateNative (aType);
			var nstitle = NSString.CreateNative (title);
			var nsdescription = NSString.CreateNative (description);
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			// Seven pointer arguments go out in selector order: type, title, image, url,
			// description, properties, block.
			ret = Runtime.GetNSObject<FBRequestConnection> (ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selStartForPostOpenGraphObjectWithTypeTitleImageUrlDescriptionObjectPropertiesCompletionHandler_Handle, nsaType, nstitle, image == null ? IntPtr.Zero : image.Handle, url == null ? IntPtr.Zero : url.Handle, nsdescription, objectProperties == null ? IntPtr.Zero : objectProperties.Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			NSString.ReleaseNative (nsaType);
			NSString.ReleaseNative (nstitle);
			NSString.ReleaseNative (nsdescription);
			return ret;
		}

		/// <summary>
		/// Task form of the field-based post. The arguments are forwarded unchanged.
		/// </summary>
		public static Task<FBRequestResult> PostOpenGraphObjectAsync (
			string aType, string title, NSObject image, NSObject url, string description, NSDictionary objectProperties)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			PostOpenGraphObject (
				aType, title, image, url, description, objectProperties,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// This overload also hands back the connection that the matching synchronous call returns.
		/// </summary>
		public static Task<FBRequestResult> PostOpenGraphObjectAsync (
			string aType, string title, NSObject image, NSObject url, string description, NSDictionary objectProperties, out FBRequestConnection _result)
		{
			// The same completion-source pattern: an error faults the task, otherwise it completes
			// with the connection and result.
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = PostOpenGraphObject (
				aType, title, image, url, description, objectProperties,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForPostStatusUpdateCompletionHandler_ = "startForPostStatusUpdate:completionHandler:";
		static readonly IntPtr selStartForPostStatusUpdateCompletionHandler_Handle = Selector.GetHandle ("startForPostStatusUpdate:completionHandler:");
		/// <summary>
		/// Posts a status message alone. The message is converted to a native string for the length
		/// of the call.
		/// </summary>
		[Export ("startForPostStatusUpdate:completionHandler:")]
		public unsafe static FBRequestConnection PostStatusUpdate (string message, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			var nsmessage = NSString.CreateNative (message);
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selStartForPostStatusUpdateCompletionHandler_Handle, nsmessage, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			NSString.ReleaseNative (nsmessage);
			return ret;
		}

		/// <summary>
		/// Task form of PostStatusUpdate with only a message.
		/// </summary>
		public static Task<FBRequestResult> PostStatusUpdateAsync (
			string message)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			PostStatusUpdate (
				message,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Returns the connection through the out parameter alongside the task.
		/// </summary>
		public static Task<FBRequestResult> PostStatusUpdateAsync (
			string message, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = PostStatusUpdate (
				message,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForPostStatusUpdatePlaceTagsCompletionHandler_ = "startForPostStatusUpdate:place:tags:completionHandler:";
		static readonly IntPtr selStartForPostStatusUpdatePlaceTagsCompletionHandler_Handle = Selector.GetHandle ("startForPostStatusUpdate:place:tags:completionHandler:");
		/// <summary>
		/// Status update with an optional place and tag list, which are passed as nil when null.
		/// </summary>
		[Export ("startForPostStatusUpdate:place:tags:completionHandler:")]
		public unsafe static FBRequestConnection PostStatusUpdate (string message, NSObject place, NSObject[] tags, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			var nsmessage = NSString.CreateNative (message);
			// The managed tag array is copied into a native NSArray for the call. A null array
			// stays null and is sent as nil.
			var nsa_tags = tags == null ? null : NSArray.FromNSObjects (tags);
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selStartForPostStatusUpdatePlaceTagsCompletionHandler_Handle, nsmessage, place == null ? IntPtr.Zero : place.Handle, nsa_tags == null ? IntPtr.Zero : nsa_tags.Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			NSString.ReleaseNative (nsmessage);
			// Disposing the temporary array drops the managed wrapper's reference after the send,
			// and is skipped when no tags were given.
			if (nsa_tags != null)
				nsa_tags.Dispose ();
			return ret;
		}

		/// <summary>
		/// Task form of the place-and-tags overload.
		/// </summary>
		public static Task<FBRequestResult> PostStatusUpdateAsync (
			string message, NSObject place, NSObject[] tags)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			PostStatusUpdate (
				message, place, tags,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Out-parameter variant of the place-and-tags wrapper.
		/// </summary>
		public static Task<FBRequestResult> PostStatusUpdateAsync (
			string message, NSObject place, NSObject[] tags, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = PostStatusUpdate (
				message, place, tags,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStart = "start";
		static readonly IntPtr selStartHandle = Selector.GetHandle ("start");
		/// <summary>
		/// Sends start to this connection, which is needed after requests are queued with
		/// AddRequest on a connection built through a constructor.
		/// </summary>
		[Export ("start")]
		public virtual void Start ()
		{
			if (IsDirectBinding) {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (this.Handle, selStartHandle);
			} else {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper (this.SuperHandle, selStartHandle);
			}
		}
		
		const string selStartForCustomAudienceThirdPartyIDCompletionHandler_ = "startForCustomAudienceThirdPartyID:completionHandler:";
		static readonly IntPtr selStartForCustomAudienceThirdPartyIDCompletionHandler_Handle = Selector.GetHandle ("startForCustomAudienceThirdPartyID:completionHandler:");
		/// <summary>
		/// Starts a request tied to the given session. A null session is sent as nil.
		/// </summary>
		[Export ("startForCustomAudienceThirdPartyID:completionHandler:")]
		public unsafe static FBRequestConnection StartCustomAudienceThirdPartyID (FBSession session, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selStartForCustomAudienceThirdPartyIDCompletionHandler_Handle, session == null ? IntPtr.Zero : session.Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			return ret;
		}

		/// <summary>
		/// Task form of StartCustomAudienceThirdPartyID.
		/// </summary>
		public static Task<FBRequestResult> StartCustomAudienceThirdPartyIDAsync (
			FBSession session)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			StartCustomAudienceThirdPartyID (
				session,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Returns the connection as well as the task.
		/// </summary>
		public static Task<FBRequestResult> StartCustomAudienceThirdPartyIDAsync (
			FBSession session, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = StartCustomAudienceThirdPartyID (
				session,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForPlacesSearchAtCoordinateRadiusInMetersResultsLimitSearchTextCompletionHandler_ = "startForPlacesSearchAtCoordinate:radiusInMeters:resultsLimit:searchText:completionHandler:";
		static readonly IntPtr selStartForPlacesSearchAtCoordinateRadiusInMetersResultsLimitSearchTextCompletionHandler_Handle = Selector.GetHandle ("startForPlacesSearchAtCoordinate:radiusInMeters:resultsLimit:searchText:completionHandler:");
		/// <summary>
		/// The coordinate struct is passed by value, and the radius and limit are passed as plain
		/// ints with no range checks here. For example, a radius of 1000 and a limit of 20 reach
		/// the native method unchanged.
		/// </summary>
		[Export ("startForPlacesSearchAtCoordinate:radiusInMeters:resultsLimit:searchText:completionHandler:")]
		public unsafe static FBRequestConnection StartPlacesSearchAtCoordinate (CLLocationCoordinate2D coordinate, int radius, int limit, string searchText, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			var nssearchText = NSString.CreateNative (searchText);
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			// This call uses a send helper whose signature matches the struct, int, int, pointer,
			// pointer arguments, so the coordinate is laid out as the native method expects.
			ret = Runtime.GetNSObject<FBRequestConnection> (ApiDefinition.Messaging.IntPtr_objc_msgSend_CLLocationCoordinate2D_int_int_IntPtr_IntPtr (class_ptr, selStartForPlacesSearchAtCoordinateRadiusInMetersResultsLimitSearchTextCompletionHandler_Handle, coordinate, radius, limit, nssearchText, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			NSString.ReleaseNative (nssearchText);
			return ret;
		}

		/// <summary>
		/// Task form of the places search. The four arguments are forwarded unchanged.
		/// </summary>
		public static Task<FBRequestResult> StartPlacesSearchAtCoordinateAsync (
			CLLocationCoordinate2D coordinate, int radius, int limit, string searchText)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			StartPlacesSearchAtCoordinate (
				coordinate, radius, limit, searchText,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Out-parameter variant of the places search wrapper.
		/// </summary>
		public static Task<FBRequestResult> StartPlacesSearchAtCoordinateAsync (
			CLLocationCoordinate2D coordinate, int radius, int limit, string searchText, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = StartPlacesSearchAtCoordinate (
				coordinate, radius, limit, searchText,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartWithGraphPathParametersHTTPMethodCompletionHandler_ = "startWithGraphPath:parameters:HTTPMethod:completionHandler:";
		static readonly IntPtr selStartWithGraphPathParametersHTTPMethodCompletionHandler_Handle = Selector.GetHandle ("startWithGraphPath:parameters:HTTPMethod:completionHandler:");
		/// <summary>
		/// The most general start method, taking a path, a parameter dictionary and an HTTP method
		/// string. The strings are converted and released around the send.
		/// </summary>
		[Export ("startWithGraphPath:parameters:HTTPMethod:completionHandler:")]
		public unsafe static FBRequestConnection StartWithGraphPath (string graphPath, NSDictionary parameters, string HTTPMethod, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			var nsgraphPath = NSString.CreateNative (graphPath);
			var nsHTTPMethod = NSString.CreateNative (HTTPMethod);
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			// A null dictionary is sent as nil. The path and method go out as native strings.
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selStartWithGraphPathParametersHTTPMethodCompletionHandler_Handle, nsgraphPath, parameters == null ? IntPtr.Zero : parameters.Handle, nsHTTPMethod, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			// Both strings are released only after the native call has returned.
			NSString.ReleaseNative (nsgraphPath);
			NSString.ReleaseNative (nsHTTPMethod);
			return ret;
		}

		/// <summary>
		/// Task form of StartWithGraphPath.
		/// </summary>
		public static Task<FBRequestResult> StartWithGraphPathAsync (
			string graphPath, NSDictionary parameters, string HTTPMethod)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			StartWithGraphPath (
				graphPath, parameters, HTTPMethod,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Also exposes the connection through the out parameter.
		/// </summary>
		public static Task<FBRequestResult> StartWithGraphPathAsync (
			string graphPath, NSDictionary parameters, string HTTPMethod, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = StartWithGraphPath (
				graphPath, parameters, HTTPMethod,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForUpdateOpenGraphObjectCompletionHandler_ = "startForUpdateOpenGraphObject:completionHandler:";
		static readonly IntPtr selStartForUpdateOpenGraphObjectCompletionHandler_Handle = Selector.GetHandle ("startForUpdateOpenGraphObject:completionHandler:");
		/// <summary>
		/// Updates an existing open graph object, passed by handle, with the handler as the
		/// completion block.
		/// </summary>
		[Export ("startForUpdateOpenGraphObject:completionHandler:")]
		public unsafe static FBRequestConnection UpdateOpenGraphObject (IFBOpenGraphObject aObject, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selStartForUpdateOpenGraphObjectCompletionHandler_Handle, aObject == null ? IntPtr.Zero : aObject.Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			return ret;
		}

		/// <summary>
		/// Task form of the single-object update.
		/// </summary>
		public static Task<FBRequestResult> UpdateOpenGraphObjectAsync (
			IFBOpenGraphObject aObject)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			UpdateOpenGraphObject (
				aObject,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Out-parameter variant of the single-object update wrapper.
		/// </summary>
		public static Task<FBRequestResult> UpdateOpenGraphObjectAsync (
			IFBOpenGraphObject aObject, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = UpdateOpenGraphObject (
				aObject,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForUpdateOpenGraphObjectWithIdTitleImageUrlDescriptionObjectPropertiesCompletionHandler_ = "startForUpdateOpenGraphObjectWithId:title:image:url:description:objectProperties:completionHandler:";
		static readonly IntPtr selStartForUpdateOpenGraphObjectWithIdTitleImageUrlDescriptionObjectPropertiesCompletionHandler_Handle = Selector.GetHandle ("startForUpdateOpenGraphObjectWithId:title:image:url:description:objectProperties:completionHandler:");
		/// <summary>
		/// Updates an object by id from separate fields. Unlike the field-based post, the id is an
		/// NSObject handle, so only title and description need native strings.
		/// </summary>
		[Export ("startForUpdateOpenGraphObjectWithId:title:image:url:description:objectProperties:completionHandler:")]
		public unsafe static FBRequestConnection UpdateOpenGraphObject (NSObject objectId, string title, NSObject image, NSObject url, string description, NSDictionary objectProperties, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			var nstitle = NSString.CreateNative (title);
			var nsdescription = NSString.CreateNative (description);
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			// Seven pointer arguments in selector order: id, title, image, url, description,
			// properties, block.
			ret = Runtime.GetNSObject<FBRequestConnection> (ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selStartForUpdateOpenGraphObjectWithIdTitleImageUrlDescriptionObjectPropertiesCompletionHandler_Handle, objectId == null ? IntPtr.Zero : objectId.Handle, nstitle, image == null ? IntPtr.Zero : image.Handle, url == null ? IntPtr.Zero : url.Handle, nsdescription, objectProperties == null ? IntPtr.Zero : objectProperties.Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			NSString.ReleaseNative (nstitle);
			NSString.ReleaseNative (nsdescription);
			return ret;
		}

		/// <summary>
		/// Task form of the field-based update.
		/// </summary>
		public static Task<FBRequestResult> UpdateOpenGraphObjectAsync (
			NSObject objectId, string title, NSObject image, NSObject url, string description, NSDictionary objectProperties)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			UpdateOpenGraphObject (
				objectId, title, image, url, description, objectProperties,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Out-parameter variant of the field-based update wrapper.
		/// </summary>
		public static Task<FBRequestResult> UpdateOpenGraphObjectAsync (
			NSObject objectId, string title, NSObject image, NSObject url, string description, NSDictionary objectProperties, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = UpdateOpenGraphObject (
				objectId, title, image, url, description, objectProperties,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForUploadPhotoCompletionHandler_ = "startForUploadPhoto:completionHandler:";
		static readonly IntPtr selStartForUploadPhotoCompletionHandler_Handle = Selector.GetHandle ("startForUploadPhoto:completionHandler:");
		/// <summary>
		/// Uploads a UIImage by its native handle. A null photo is sent as nil.
		/// </summary>
		[Export ("startForUploadPhoto:completionHandler:")]
		public unsafe static FBRequestConnection UploadPhoto (UIImage photo, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selStartForUploadPhotoCompletionHandler_Handle, photo == null ? IntPtr.Zero : photo.Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			return ret;
		}

		/// <summary>
		/// Task form of UploadPhoto.
		/// </summary>
		public static Task<FBRequestResult> UploadPhotoAsync (
			UIImage photo)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			UploadPhoto (
				photo,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Returns the upload's connection through the out parameter.
		/// </summary>
		public static Task<FBRequestResult> UploadPhotoAsync (
			UIImage photo, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = UploadPhoto (
				photo,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		const string selStartForUploadStagingResourceWithImageCompletionHandler_ = "startForUploadStagingResourceWithImage:completionHandler:";
		static readonly IntPtr selStartForUploadStagingResourceWithImageCompletionHandler_Handle = Selector.GetHandle ("startForUploadStagingResourceWithImage:completionHandler:");
		/// <summary>
		/// Has the same shape as UploadPhoto, with a staging-resource selector.
		/// </summary>
		[Export ("startForUploadStagingResourceWithImage:completionHandler:")]
		public unsafe static FBRequestConnection UploadStagingResource (UIImage image, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selStartForUploadStagingResourceWithImageCompletionHandler_Handle, image == null ? IntPtr.Zero : image.Handle, (IntPtr) block_ptr_handler));
			block_ptr_handler->CleanupBlock ();
			return ret;
		}

		/// <summary>
		/// Task form of UploadStagingResource.
		/// </summary>
		public static Task<FBRequestResult> UploadStagingResourceAsync (
			UIImage image)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			UploadStagingResource (
				image,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		/// <summary>
		/// Out-parameter variant of the staging upload wrapper.
		/// </summary>
		public static Task<FBRequestResult> UploadStagingResourceAsync (
			UIImage image, out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			_result = UploadStagingResource (
				image,
				(connection, result, error) => {
				if (error != null)
					tcs.SetException (new NSErrorException (error));
				else
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			);
			return tcs.Task;
		}	
		
		
		/// <summary>
		/// The base disposal runs first, so the Handle check afterwards reflects whether the native
		/// object has been released. Only then are the keep-alive caches cleared, which lets their
		/// wrappers be collected. If the handle is still set, the caches are kept.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			if (this.Handle == IntPtr.Zero) {
				__mt_UrlRequest_var = null;
				__mt_UrlResponse_var = null;
			}
		}
	}
}
