// The block callbacks of the trampolines: each SD class's static Invoke, the entry that a native
// block calls, and each NID class's constructor over a native block.
using System;
using System.Runtime.InteropServices;
using MonoTouch.Foundation;

namespace MonoTouch.ObjCRuntime {
	internal static partial class Trampolines {
		// The managed delegate that SetupBlock keeps in a block: a global handle once the block is
		// copied, else the local one.
		static unsafe object BlockTarget (BlockLiteral *block)
		{
			// A non-zero global_handle always wins, so a block with both handles set resolves to
			// the global one.
			var handle = block->global_handle != IntPtr.Zero ? block->global_handle : block->local_handle;
			// GCHandle.FromIntPtr throws InvalidOperationException when both handles are zero. A
			// null Target is returned as is, which is why each Invoke below tests for null.
			return GCHandle.FromIntPtr (handle).Target;
		}

		static partial class SDFBAppCallHandler {
			/// <summary>
			/// The attribute names the delegate type whose signature this static method matches, so
			/// that ahead-of-time compilation can give it a native entry point. The first argument
			/// is always the block itself.
			/// </summary>
			[MonoPInvokeCallback (typeof (DFBAppCallHandler))]
			static unsafe void Invoke (IntPtr block, IntPtr call)
			{
				// With an explicit cast, a null target stays null, while a target of some other
				// delegate type throws InvalidCastException.
				var del = (global::MonoTouch.FacebookConnect.FBAppCallHandler) BlockTarget ((BlockLiteral *) block);
				// With no delegate the call does nothing; otherwise the FBAppCall pointer is
				// wrapped before the delegate runs.
				if (del != null)
					del (Runtime.GetNSObject<MonoTouch.FacebookConnect.FBAppCall> (call));
			}
		}

		partial class NIDFBAppCallHandler {
			/// <summary>
			/// blockPtr keeps the block's address, and invoker is a managed delegate over the
			/// block's invoke pointer, using the DFBAppCallHandler signature that the Invoke above
			/// also has.
			/// </summary>
			public unsafe NIDFBAppCallHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				// Marshal.GetDelegateForFunctionPointer throws ArgumentNullException when invoke
				// is zero, so the block must be fully set up before this runs.
				invoker = Marshal.GetDelegateForFunctionPointer<DFBAppCallHandler> (block->invoke);
			}
		}

		static partial class SDFBAppLinkFallbackHandler {
			[MonoPInvokeCallback (typeof (DFBAppLinkFallbackHandler))]
			static unsafe void Invoke (IntPtr block, IntPtr error)
			{
				// Same lookup as above; here the delegate receives only the NSError wrapper of the
				// error pointer.
				var del = (global::MonoTouch.FacebookConnect.FBAppLinkFallbackHandler) BlockTarget ((BlockLiteral *) block);
				if (del != null)
					del (Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBAppLinkFallbackHandler {
			/// <summary>
			/// Same construction as NIDFBAppCallHandler; only the delegate type read from invoke
			/// differs.
			/// </summary>
			public unsafe NIDFBAppLinkFallbackHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBAppLinkFallbackHandler> (block->invoke);
			}
		}

		static partial class SDFBDialogAppCallCompletionHandler {
			[MonoPInvokeCallback (typeof (DFBDialogAppCallCompletionHandler))]
			static unsafe void Invoke (IntPtr block, IntPtr call, IntPtr results, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBDialogAppCallCompletionHandler) BlockTarget ((BlockLiteral *) block);
				// The three pointers are wrapped separately, call as FBAppCall, results as
				// NSDictionary and error as NSError, in the order the delegate declares them.
				if (del != null)
					del (Runtime.GetNSObject<MonoTouch.FacebookConnect.FBAppCall> (call), Runtime.GetNSObject<MonoTouch.Foundation.NSDictionary> (results), Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBDialogAppCallCompletionHandler {
			public unsafe NIDFBDialogAppCallCompletionHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBDialogAppCallCompletionHandler> (block->invoke);
			}
		}

		static partial class SDFBInstallResponseDataHandler {
			[MonoPInvokeCallback (typeof (DFBInstallResponseDataHandler))]
			static unsafe void Invoke (IntPtr block, IntPtr response, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBInstallResponseDataHandler) BlockTarget ((BlockLiteral *) block);
				// The response is wrapped through the IFBGraphObjectProtocol interface rather than
				// a class. The false argument means the wrapper takes no ownership of a reference.
				// For objects with no managed class of their own, the Protocol attribute on that
				// interface names FBGraphObjectProtocolWrapper.
				if (del != null)
					del (Runtime.GetINativeObject<MonoTouch.FacebookConnect.IFBGraphObjectProtocol> (response, false), Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBInstallResponseDataHandler {
			public unsafe NIDFBInstallResponseDataHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBInstallResponseDataHandler> (block->invoke);
			}
		}

		static partial class SDFBModalCompletionHandler {
			[MonoPInvokeCallback (typeof (DFBModalCompletionHandler))]
			static unsafe void Invoke (IntPtr block, IntPtr sender, bool donePressed)
			{
				var del = (global::MonoTouch.FacebookConnect.FBModalCompletionHandler) BlockTarget ((BlockLiteral *) block);
				// donePressed is a plain bool and reaches the delegate unchanged; only sender
				// needs wrapping, as an FBViewController.
				if (del != null)
					del (Runtime.GetNSObject<MonoTouch.FacebookConnect.FBViewController> (sender), donePressed);
			}
		}

		partial class NIDFBModalCompletionHandler {
			public unsafe NIDFBModalCompletionHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBModalCompletionHandler> (block->invoke);
			}
		}

		static partial class SDFBOSIntegratedShareDialogHandler {
			[MonoPInvokeCallback (typeof (DFBOSIntegratedShareDialogHandler))]
			static unsafe void Invoke (IntPtr block, MonoTouch.FacebookConnect.FBOSIntegratedShareDialogResult result, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBOSIntegratedShareDialogHandler) BlockTarget ((BlockLiteral *) block);
				// result arrives by value as an FBOSIntegratedShareDialogResult, so it is passed
				// on without conversion, and only error is a pointer to wrap.
				if (del != null)
					del (result, Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBOSIntegratedShareDialogHandler {
			public unsafe NIDFBOSIntegratedShareDialogHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBOSIntegratedShareDialogHandler> (block->invoke);
			}
		}

		static partial class SDFBRequestHandler {
			[MonoPInvokeCallback (typeof (DFBRequestHandler))]
			static unsafe void Invoke (IntPtr block, IntPtr connection, IntPtr result, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBRequestHandler) BlockTarget ((BlockLiteral *) block);
				// result is wrapped only as NSObject, so the handler must check its runtime type
				// before treating it as anything more specific.
				if (del != null)
					del (Runtime.GetNSObject<MonoTouch.FacebookConnect.FBRequestConnection> (connection), Runtime.GetNSObject<MonoTouch.Foundation.NSObject> (result), Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBRequestHandler {
			public unsafe NIDFBRequestHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBRequestHandler> (block->invoke);
			}
		}

		static partial class SDFBShareDialogHandler {
			[MonoPInvokeCallback (typeof (DFBShareDialogHandler))]
			static unsafe void Invoke (IntPtr block, MonoTouch.FacebookConnect.FBNativeDialogResult result, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBShareDialogHandler) BlockTarget ((BlockLiteral *) block);
				// FBNativeDialogResult is passed through by value, like the enum in the integrated
				// share handler above.
				if (del != null)
					del (result, Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBShareDialogHandler {
			public unsafe NIDFBShareDialogHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBShareDialogHandler> (block->invoke);
			}
		}

		static partial class SDFBSessionStateHandler {
			[MonoPInvokeCallback (typeof (DFBSessionStateHandler))]
			static unsafe void Invoke (IntPtr block, IntPtr session, MonoTouch.FacebookConnect.FBSessionState status, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBSessionStateHandler) BlockTarget ((BlockLiteral *) block);
				// The parameter order here must match DFBSessionStateHandler, with status between
				// the session and error pointers; otherwise the native caller's values would land
				// in the wrong parameters.
				if (del != null)
					del (Runtime.GetNSObject<MonoTouch.FacebookConnect.FBSession> (session), status, Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBSessionStateHandler {
			public unsafe NIDFBSessionStateHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBSessionStateHandler> (block->invoke);
			}
		}

		static partial class SDFBSessionReauthorizeResultHandler {
			[MonoPInvokeCallback (typeof (DFBSessionReauthorizeResultHandler))]
			static unsafe void Invoke (IntPtr block, IntPtr session, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBSessionReauthorizeResultHandler) BlockTarget ((BlockLiteral *) block);
				// session becomes an FBSession wrapper and error an NSError; nothing else is
				// converted.
				if (del != null)
					del (Runtime.GetNSObject<MonoTouch.FacebookConnect.FBSession> (session), Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBSessionReauthorizeResultHandler {
			public unsafe NIDFBSessionReauthorizeResultHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBSessionReauthorizeResultHandler> (block->invoke);
			}
		}

		static partial class SDFBSessionRequestPermissionResultHandler {
			[MonoPInvokeCallback (typeof (DFBSessionRequestPermissionResultHandler))]
			static unsafe void Invoke (IntPtr block, IntPtr session, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBSessionRequestPermissionResultHandler) BlockTarget ((BlockLiteral *) block);
				// Same two-pointer shape as the reauthorize handler, wrapped the same way.
				if (del != null)
					del (Runtime.GetNSObject<MonoTouch.FacebookConnect.FBSession> (session), Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBSessionRequestPermissionResultHandler {
			public unsafe NIDFBSessionRequestPermissionResultHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBSessionRequestPermissionResultHandler> (block->invoke);
			}
		}

		static partial class SDFBSessionRenewSystemCredentialsHandler {
			[MonoPInvokeCallback (typeof (DFBSessionRenewSystemCredentialsHandler))]
			static unsafe void Invoke (IntPtr block, MonoTouch.Accounts.ACAccountCredentialRenewResult result, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBSessionRenewSystemCredentialsHandler) BlockTarget ((BlockLiteral *) block);
				// The Accounts framework's ACAccountCredentialRenewResult comes by value and goes
				// to the delegate unchanged.
				if (del != null)
					del (result, Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBSessionRenewSystemCredentialsHandler {
			public unsafe NIDFBSessionRenewSystemCredentialsHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				invoker = Marshal.GetDelegateForFunctionPointer<DFBSessionRenewSystemCredentialsHandler> (block->invoke);
			}
		}

		static partial class SDFBWebDialogHandler {
			[MonoPInvokeCallback (typeof (DFBWebDialogHandler))]
			static unsafe void Invoke (IntPtr block, MonoTouch.FacebookConnect.FBWebDialogResult result, IntPtr resultUrl, IntPtr error)
			{
				var del = (global::MonoTouch.FacebookConnect.FBWebDialogHandler) BlockTarget ((BlockLiteral *) block);
				// resultUrl is wrapped as an NSUrl, sitting between the result enum and the error.
				if (del != null)
					del (result, Runtime.GetNSObject<MonoTouch.Foundation.NSUrl> (resultUrl), Runtime.GetNSObject<MonoTouch.Foundation.NSError> (error));
			}
		}

		partial class NIDFBWebDialogHandler {
			public unsafe NIDFBWebDialogHandler (BlockLiteral *block)
			{
				blockPtr = (IntPtr) block;
				// As in every NID constructor here, invoker treats block->invoke as the named
				// delegate type. A block whose invoke has another signature would be called with
				// mismatched arguments.
				invoker = Marshal.GetDelegateForFunctionPointer<DFBWebDialogHandler> (block->invoke);
			}
		}
	}
}
