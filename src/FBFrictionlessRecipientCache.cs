using System;
using System.Threading.Tasks;
using System.ComponentModel;

using MonoTouch.ObjCRuntime;
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect
{
		[Register("FBFrictionlessRecipientCache", true)]
		public partial class FBFrictionlessRecipientCache : FBCacheDescriptor
	{
		#if !MONODOC
		#region /* Selectors */
		private const string selAreFrictionlessRecipients_ = "areFrictionlessRecipients:";
		static readonly IntPtr selAreFrictionlessRecipients_Handle = Selector.GetHandle ("areFrictionlessRecipients:");

		private const string selIsFrictionlessRecipient_ = "isFrictionlessRecipient:";
		static readonly IntPtr selIsFrictionlessRecipient_Handle = Selector.GetHandle ("isFrictionlessRecipient:");

		private const string selPrefetchAndCacheForSession_ = "prefetchAndCacheForSession:";
		static readonly IntPtr selPrefetchAndCacheForSession_Handle = Selector.GetHandle ("prefetchAndCacheForSession:");

		private const string selPrefetchAndCacheForSessionCompletionHandler_ = "prefetchAndCacheForSession:completionHandler:";
		static readonly IntPtr selPrefetchAndCacheForSessionCompletionHandler_Handle = Selector.GetHandle ("prefetchAndCacheForSession:completionHandler:");

		private const string selRecipientIDs = "recipientIDs";
		static readonly IntPtr selRecipientIDsHandle = Selector.GetHandle ("recipientIDs");

		private const string selSetRecipientIDs_ = "setRecipientIDs:";
		static readonly IntPtr selSetRecipientIDs_Handle = Selector.GetHandle ("setRecipientIDs:");
		#endregion

		static readonly IntPtr class_ptr = Class.GetHandle ("FBFrictionlessRecipientCache");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public FBFrictionlessRecipientCache () : base (NSObjectFlag.Empty)
        {
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (Handle, Selector.Init), "init");
			} else {
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.Init), "init");
			}
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public FBFrictionlessRecipientCache (NSCoder coder) : base (NSObjectFlag.Empty)
        {
			throw new InvalidOperationException (
				"Type does not conform to NSCoding"
			);
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public FBFrictionlessRecipientCache (NSObjectFlag t) : base (t)
        {
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
        public FBFrictionlessRecipientCache (IntPtr handle) : base (handle)
        {
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		#endif

		public virtual string RecipientIDs {
			[Export ("recipientIDs", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, selRecipientIDsHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, selRecipientIDsHandle));
				}
			}
			[Export ("setRecipientIDs:", ArgumentSemantic.Copy)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var arg0 = NSString.CreateNative (value);
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (Handle, selSetRecipientIDs_Handle, arg0);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, selSetRecipientIDs_Handle, arg0);
				}
				NSString.ReleaseNative (arg0);
			}
		}

		[Export ("areFrictionlessRecipients:")]
		public virtual bool AreFrictionlessRecipients (NSArray users)
        {
			if (users == null)
				throw new ArgumentNullException ("users");
			if (IsDirectBinding) {
				return Messaging.bool_objc_msgSend_IntPtr (Handle, selAreFrictionlessRecipients_Handle, users.Handle);
			} else {
				return Messaging.bool_objc_msgSendSuper_IntPtr (SuperHandle, selAreFrictionlessRecipients_Handle, users.Handle);
			}
		}

		[Export ("isFrictionlessRecipient:")]
		public virtual bool IsFrictionlessRecipient (NSObject user)
        {
			if (user == null)
				throw new ArgumentNullException ("user");
			if (IsDirectBinding) {
				return Messaging.bool_objc_msgSend_IntPtr (Handle, selIsFrictionlessRecipient_Handle, user.Handle);
			} else {
				return Messaging.bool_objc_msgSendSuper_IntPtr (SuperHandle, selIsFrictionlessRecipient_Handle, user.Handle);
			}
		}

		[Export ("prefetchAndCacheForSession:")]
		public virtual void PrefetchAndCache (FBSession session)
        {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr (Handle, selPrefetchAndCacheForSession_Handle, session == null ? IntPtr.Zero : session.Handle);
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, selPrefetchAndCacheForSession_Handle, session == null ? IntPtr.Zero : session.Handle);
			}
		}

		[Export ("prefetchAndCacheForSession:completionHandler:")]
		public unsafe virtual void PrefetchAndCache (FBSession session, FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr_IntPtr (this.Handle, selPrefetchAndCacheForSessionCompletionHandler_Handle, session == null ? IntPtr.Zero : session.Handle, (IntPtr) block_ptr_handler);
			} else {
				ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, selPrefetchAndCacheForSessionCompletionHandler_Handle, session == null ? IntPtr.Zero : session.Handle, (IntPtr) block_ptr_handler);
			}
			block_ptr_handler->CleanupBlock ();
		}

        public virtual Task<FBRequestResult> PrefetchAndCacheAsync (FBSession session)
        {
            var tcs = new TaskCompletionSource<FBRequestResult>();
            PrefetchAndCache(session, (connection, result, error) => {
                    if (error != null)
                        tcs.SetException (new NSErrorException (error));
                    else
                        tcs.SetResult (new FBRequestResult (connection, result));
                });
            return tcs.Task;
        } 
	}

    public class FBRequestResult {
        public FBRequestConnection Connection { get; set; }
        public NSObject Result { get; set; }
        public FBRequestResult (FBRequestConnection connection, NSObject result)
        {
            Connection = connection;
            Result = result;
        }
    }
}
