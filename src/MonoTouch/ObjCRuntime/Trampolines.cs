/*
 * Bridges native Objective-C blocks and the managed handler delegates of the FacebookConnect
 * namespace. Each handler has a DFB delegate with the unmanaged Cdecl signature, which takes the
 * block pointer first and then each argument as a raw handle, an enum or a bool. Each also has an
 * SDFB static class exposing one Handler of that type, and an NIDFB class that wraps one block.
 * NIDFB Create turns a block pointer into a managed delegate. Calling that delegate runs Invoke,
 * which checks required arguments, swaps each object for its Handle and calls invoker with
 * blockPtr. Libraries.__Internal supplies a handle to the running executable.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using MonoTouch;
using MonoTouch.Accounts;
using MonoTouch.CoreAnimation;
using MonoTouch.CoreGraphics;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;
using MonoTouch.FacebookConnect;

namespace MonoTouch.ObjCRuntime {
	internal static partial class Trampolines {
		/// <summary>
		/// Unmanaged signature for FBAppCallHandler: the block pointer, then the FBAppCall as its
		/// native handle. Both SDFBAppCallHandler.Handler and the wrapper's invoker use this type.
		/// Cdecl fixes how arguments are passed when code calls through a pointer to it.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBAppCallHandler (IntPtr block, IntPtr call);

		internal static partial class SDFBAppCallHandler {
			static DFBAppCallHandler cachedHandler;
			/// <summary>
			/// Built once from the class's static Invoke and kept in a static readonly field. This
			/// keeps the delegate reachable for as long as unmanaged code may call through a
			/// pointer to it, because a collected delegate would leave that pointer dangling.
			/// </summary>
			internal static readonly DFBAppCallHandler
				Handler = Invoke;
		}

		internal partial class NIDFBAppCallHandler {
			/// <summary>
			/// Address of the native block; Invoke passes it as the first argument of every call to
			/// invoker.
			/// </summary>
			IntPtr blockPtr;
			/// <summary>
			/// Runs the block. Invoke calls it with blockPtr and the converted arguments, so it
			/// must be set before the delegate returned by Create is used.
			/// </summary>
			DFBAppCallHandler invoker;

			/// <summary>
			/// The conditional Preserve keeps this member through linking whenever its class is
			/// kept. Create is unsafe because it casts the raw block address to BlockLiteral*
			/// before wrapping it.
			/// </summary>
			[Preserve (Conditional = true)]
			static unsafe public FBAppCallHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBAppCallHandler ((BlockLiteral *) block);
				// The returned delegate holds a reference to del, so the wrapper and its block
				// pointer stay alive as long as the caller keeps the FBAppCallHandler.
				return new FBAppCallHandler (del.Invoke);
			}
			
			/// <summary>
			/// Sends a managed call on to the native block, with each object argument crossing as
			/// its Handle.
			/// </summary>
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBAppCall call)
			{
				// call is required: a null one throws before anything reaches the block, since
				// there is no Handle to pass.
				if (call == null)
					throw new ArgumentNullException ("call");
				invoker(blockPtr, call.Handle);
			}
		} /* class NIDFBAppCallHandler */

		/// <summary>
		/// Native form of FBAppLinkFallbackHandler: the block pointer, then the NSError handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBAppLinkFallbackHandler (IntPtr block, IntPtr error);

		internal static partial class SDFBAppLinkFallbackHandler {
			static DFBAppLinkFallbackHandler cachedHandler;
			internal static readonly DFBAppLinkFallbackHandler
				Handler = Invoke;
		}

		internal partial class NIDFBAppLinkFallbackHandler {
			IntPtr blockPtr;
			DFBAppLinkFallbackHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBAppLinkFallbackHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBAppLinkFallbackHandler ((BlockLiteral *) block);
				return new FBAppLinkFallbackHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.Foundation.NSError error)
			{
				// Unlike every other error parameter in this class, this error is required. A null
				// one throws ArgumentNullException instead of crossing as IntPtr.Zero.
				if (error == null)
					throw new ArgumentNullException ("error");
				invoker(blockPtr, error.Handle);
			}
		} /* class NIDFBAppLinkFallbackHandler */

		/// <summary>
		/// Native form of FBDialogAppCallCompletionHandler: the block, then call, results and
		/// error, all as handles.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBDialogAppCallCompletionHandler (IntPtr block, IntPtr call, IntPtr results, IntPtr error);

		internal static partial class SDFBDialogAppCallCompletionHandler {
			static DFBDialogAppCallCompletionHandler cachedHandler;
			internal static readonly DFBDialogAppCallCompletionHandler
				Handler = Invoke;
		}

		internal partial class NIDFBDialogAppCallCompletionHandler {
			IntPtr blockPtr;
			DFBDialogAppCallCompletionHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBDialogAppCallCompletionHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBDialogAppCallCompletionHandler ((BlockLiteral *) block);
				return new FBDialogAppCallCompletionHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBAppCall call, MonoTouch.Foundation.NSDictionary results, MonoTouch.Foundation.NSError error)
			{
				// call is the only required argument. For example, Invoke(call, null, null) sends
				// call.Handle, IntPtr.Zero and IntPtr.Zero.
				if (call == null)
					throw new ArgumentNullException ("call");
				// Results and error are optional; a missing one goes to the block as nil.
				invoker(blockPtr, call.Handle, results == null ? IntPtr.Zero : results.Handle, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBDialogAppCallCompletionHandler */

		/// <summary>
		/// Native form of FBInstallResponseDataHandler; response is typed as IFBGraphObjectProtocol
		/// but crosses as a plain handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBInstallResponseDataHandler (IntPtr block, IntPtr response, IntPtr error);

		internal static partial class SDFBInstallResponseDataHandler {
			static DFBInstallResponseDataHandler cachedHandler;
			internal static readonly DFBInstallResponseDataHandler
				Handler = Invoke;
		}

		internal partial class NIDFBInstallResponseDataHandler {
			IntPtr blockPtr;
			DFBInstallResponseDataHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBInstallResponseDataHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBInstallResponseDataHandler ((BlockLiteral *) block);
				return new FBInstallResponseDataHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.IFBGraphObjectProtocol response, MonoTouch.Foundation.NSError error)
			{
				// No argument is required here: a null response and a null error each become
				// IntPtr.Zero, so the block may receive both as nil.
				invoker(blockPtr, response == null ? IntPtr.Zero : response.Handle, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBInstallResponseDataHandler */

		/// <summary>
		/// donePressed crosses as a bool value, not a handle, after the handle of the
		/// FBViewController sender.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBModalCompletionHandler (IntPtr block, IntPtr sender, bool donePressed);

		internal static partial class SDFBModalCompletionHandler {
			static DFBModalCompletionHandler cachedHandler;
			internal static readonly DFBModalCompletionHandler
				Handler = Invoke;
		}

		internal partial class NIDFBModalCompletionHandler {
			IntPtr blockPtr;
			DFBModalCompletionHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBModalCompletionHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBModalCompletionHandler ((BlockLiteral *) block);
				return new FBModalCompletionHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBViewController sender, bool donePressed)
			{
				// sender is required, while donePressed is a value type and passes through
				// unchanged.
				if (sender == null)
					throw new ArgumentNullException ("sender");
				invoker(blockPtr, sender.Handle, donePressed);
			}
		} /* class NIDFBModalCompletionHandler */

		/// <summary>
		/// result crosses as the FBOSIntegratedShareDialogResult value itself, so Succeeded,
		/// Cancelled and Error arrive as 0, 1 and 2.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBOSIntegratedShareDialogHandler (IntPtr block, MonoTouch.FacebookConnect.FBOSIntegratedShareDialogResult result, IntPtr error);

		internal static partial class SDFBOSIntegratedShareDialogHandler {
			static DFBOSIntegratedShareDialogHandler cachedHandler;
			internal static readonly DFBOSIntegratedShareDialogHandler
				Handler = Invoke;
		}

		internal partial class NIDFBOSIntegratedShareDialogHandler {
			IntPtr blockPtr;
			DFBOSIntegratedShareDialogHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBOSIntegratedShareDialogHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBOSIntegratedShareDialogHandler ((BlockLiteral *) block);
				return new FBOSIntegratedShareDialogHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBOSIntegratedShareDialogResult result, MonoTouch.Foundation.NSError error)
			{
				// Only error can be null here, and it then becomes IntPtr.Zero.
				invoker(blockPtr, result, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBOSIntegratedShareDialogHandler */

		/// <summary>
		/// Native form of FBRequestHandler: the block, then the connection, result and error
		/// handles.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBRequestHandler (IntPtr block, IntPtr connection, IntPtr result, IntPtr error);

		internal static partial class SDFBRequestHandler {
			static DFBRequestHandler cachedHandler;
			internal static readonly DFBRequestHandler
				Handler = Invoke;
		}

		internal partial class NIDFBRequestHandler {
			IntPtr blockPtr;
			DFBRequestHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBRequestHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBRequestHandler ((BlockLiteral *) block);
				return new FBRequestHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBRequestConnection connection, MonoTouch.Foundation.NSObject result, MonoTouch.Foundation.NSError error)
			{
				// connection is required, while result and error become IntPtr.Zero when null. For
				// example, (connection, null, error) reaches the block as connection.Handle,
				// IntPtr.Zero and error.Handle.
				if (connection == null)
					throw new ArgumentNullException ("connection");
				invoker(blockPtr, connection.Handle, result == null ? IntPtr.Zero : result.Handle, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBRequestHandler */

		/// <summary>
		/// Same shape as the integrated share handler, but it carries the obsolete
		/// FBNativeDialogResult, which crosses as its integer value.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBShareDialogHandler (IntPtr block, MonoTouch.FacebookConnect.FBNativeDialogResult result, IntPtr error);

		internal static partial class SDFBShareDialogHandler {
			static DFBShareDialogHandler cachedHandler;
			internal static readonly DFBShareDialogHandler
				Handler = Invoke;
		}

		internal partial class NIDFBShareDialogHandler {
			IntPtr blockPtr;
			DFBShareDialogHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBShareDialogHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBShareDialogHandler ((BlockLiteral *) block);
				return new FBShareDialogHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBNativeDialogResult result, MonoTouch.Foundation.NSError error)
			{
				invoker(blockPtr, result, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBShareDialogHandler */

		/// <summary>
		/// status crosses as the FBSessionState integer, so its non-sequential values reach the
		/// block as they are: Open arrives as 513 and Closed as 258.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBSessionStateHandler (IntPtr block, IntPtr session, MonoTouch.FacebookConnect.FBSessionState status, IntPtr error);

		internal static partial class SDFBSessionStateHandler {
			static DFBSessionStateHandler cachedHandler;
			internal static readonly DFBSessionStateHandler
				Handler = Invoke;
		}

		internal partial class NIDFBSessionStateHandler {
			IntPtr blockPtr;
			DFBSessionStateHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBSessionStateHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBSessionStateHandler ((BlockLiteral *) block);
				return new FBSessionStateHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBSession session, MonoTouch.FacebookConnect.FBSessionState status, MonoTouch.Foundation.NSError error)
			{
				// session is required; a null error becomes IntPtr.Zero.
				if (session == null)
					throw new ArgumentNullException ("session");
				invoker(blockPtr, session.Handle, status, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBSessionStateHandler */

		/// <summary>
		/// Native form of FBSessionReauthorizeResultHandler. Its shape matches the permission
		/// request handler below, but the two remain separate delegate types.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBSessionReauthorizeResultHandler (IntPtr block, IntPtr session, IntPtr error);

		internal static partial class SDFBSessionReauthorizeResultHandler {
			static DFBSessionReauthorizeResultHandler cachedHandler;
			internal static readonly DFBSessionReauthorizeResultHandler
				Handler = Invoke;
		}

		internal partial class NIDFBSessionReauthorizeResultHandler {
			IntPtr blockPtr;
			DFBSessionReauthorizeResultHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBSessionReauthorizeResultHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBSessionReauthorizeResultHandler ((BlockLiteral *) block);
				return new FBSessionReauthorizeResultHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBSession session, MonoTouch.Foundation.NSError error)
			{
				// session is required; a null error becomes IntPtr.Zero.
				if (session == null)
					throw new ArgumentNullException ("session");
				invoker(blockPtr, session.Handle, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBSessionReauthorizeResultHandler */

		/// <summary>
		/// Native form of FBSessionRequestPermissionResultHandler: the block pointer, the session
		/// handle and the error handle.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBSessionRequestPermissionResultHandler (IntPtr block, IntPtr session, IntPtr error);

		internal static partial class SDFBSessionRequestPermissionResultHandler {
			static DFBSessionRequestPermissionResultHandler cachedHandler;
			internal static readonly DFBSessionRequestPermissionResultHandler
				Handler = Invoke;
		}

		internal partial class NIDFBSessionRequestPermissionResultHandler {
			IntPtr blockPtr;
			DFBSessionRequestPermissionResultHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBSessionRequestPermissionResultHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBSessionRequestPermissionResultHandler ((BlockLiteral *) block);
				return new FBSessionRequestPermissionResultHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBSession session, MonoTouch.Foundation.NSError error)
			{
				if (session == null)
					throw new ArgumentNullException ("session");
				invoker(blockPtr, session.Handle, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBSessionRequestPermissionResultHandler */

		/// <summary>
		/// result is the ACAccountCredentialRenewResult enum from the Accounts framework, passed by
		/// value like the other result enums in this class.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBSessionRenewSystemCredentialsHandler (IntPtr block, MonoTouch.Accounts.ACAccountCredentialRenewResult result, IntPtr error);

		internal static partial class SDFBSessionRenewSystemCredentialsHandler {
			static DFBSessionRenewSystemCredentialsHandler cachedHandler;
			internal static readonly DFBSessionRenewSystemCredentialsHandler
				Handler = Invoke;
		}

		internal partial class NIDFBSessionRenewSystemCredentialsHandler {
			IntPtr blockPtr;
			DFBSessionRenewSystemCredentialsHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBSessionRenewSystemCredentialsHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBSessionRenewSystemCredentialsHandler ((BlockLiteral *) block);
				return new FBSessionRenewSystemCredentialsHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.Accounts.ACAccountCredentialRenewResult result, MonoTouch.Foundation.NSError error)
			{
				invoker(blockPtr, result, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBSessionRenewSystemCredentialsHandler */

		/// <summary>
		/// Native form of FBWebDialogHandler: the FBWebDialogResult value, then the result URL and
		/// the error as handles.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		internal delegate void DFBWebDialogHandler (IntPtr block, MonoTouch.FacebookConnect.FBWebDialogResult result, IntPtr resultUrl, IntPtr error);

		internal static partial class SDFBWebDialogHandler {
			static DFBWebDialogHandler cachedHandler;
			internal static readonly DFBWebDialogHandler
				Handler = Invoke;
		}

		internal partial class NIDFBWebDialogHandler {
			IntPtr blockPtr;
			DFBWebDialogHandler invoker;

			[Preserve (Conditional = true)]
			static unsafe public FBWebDialogHandler Create (IntPtr block)
			{
				var del = new Trampolines.NIDFBWebDialogHandler ((BlockLiteral *) block);
				return new FBWebDialogHandler (del.Invoke);
			}
			
			[Preserve (Conditional = true)]
			void Invoke (MonoTouch.FacebookConnect.FBWebDialogResult result, MonoTouch.Foundation.NSUrl resultUrl, MonoTouch.Foundation.NSError error)
			{
				// Neither resultUrl nor error is required. For example, (NotCompleted, null, null)
				// reaches the block as 1, IntPtr.Zero and IntPtr.Zero.
				invoker(blockPtr, result, resultUrl == null ? IntPtr.Zero : resultUrl.Handle, error == null ? IntPtr.Zero : error.Handle);
			}
		} /* class NIDFBWebDialogHandler */
	}

	/// <summary>
	/// Holds handles to loaded native images for symbol lookup.
	/// </summary>
	internal static class Libraries {
		public static class __Internal {
			/// <summary>
			/// dlopen with a null path returns a handle to the main program, so symbols linked into
			/// the app's own executable can be found through it. The handle is opened once, during
			/// type initialization.
			/// </summary>
			public static readonly IntPtr Handle = Dlfcn.dlopen (null, 0);
		}
	}
} /* namespace MonoTouch.ObjCRuntime */
