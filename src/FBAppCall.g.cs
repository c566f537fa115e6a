using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	// The bound class that the FBAppCall API definition describes.
	[Register ("FBAppCall", true)]
	public class FBAppCall : NSObject {
		static readonly IntPtr selAccessTokenDataHandle = Selector.GetHandle ("accessTokenData");
		static readonly IntPtr selAppLinkDataHandle = Selector.GetHandle ("appLinkData");
		static readonly IntPtr selDialogDataHandle = Selector.GetHandle ("dialogData");
		static readonly IntPtr selErrorHandle = Selector.GetHandle ("error");
		static readonly IntPtr selIDHandle = Selector.GetHandle ("ID");
		static readonly IntPtr selAppCallFromURL_Handle = Selector.GetHandle ("appCallFromURL:");
		static readonly IntPtr selHandleDidBecomeActiveHandle = Selector.GetHandle ("handleDidBecomeActive");
		static readonly IntPtr selHandleDidBecomeActiveWithSession_Handle = Selector.GetHandle ("handleDidBecomeActiveWithSession:");
		static readonly IntPtr selHandleOpenURLSourceApplication_Handle = Selector.GetHandle ("handleOpenURL:sourceApplication:");
		static readonly IntPtr selHandleOpenURLSourceApplicationWithSession_Handle = Selector.GetHandle ("handleOpenURL:sourceApplication:withSession:");
		static readonly IntPtr selIsEqualToAppCall_Handle = Selector.GetHandle ("isEqualToAppCall:");
		static readonly IntPtr class_ptr = Class.GetHandle ("FBAppCall");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppCall () : base (NSObjectFlag.Empty)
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
		public FBAppCall (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppCall (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBAppCall (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		public virtual FBAccessTokenData AccessTokenData {
			[Export ("accessTokenData", ArgumentSemantic.Retain)]
			get {
				if (IsDirectBinding)
					return Runtime.GetNSObject<FBAccessTokenData> (Messaging.IntPtr_objc_msgSend (this.Handle, selAccessTokenDataHandle));
				return Runtime.GetNSObject<FBAccessTokenData> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selAccessTokenDataHandle));
			}
		}

		public virtual FBAppLinkData AppLinkData {
			[Export ("appLinkData", ArgumentSemantic.Retain)]
			get {
				if (IsDirectBinding)
					return Runtime.GetNSObject<FBAppLinkData> (Messaging.IntPtr_objc_msgSend (this.Handle, selAppLinkDataHandle));
				return Runtime.GetNSObject<FBAppLinkData> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selAppLinkDataHandle));
			}
		}

		public virtual FBDialogsData DialogData {
			[Export ("dialogData", ArgumentSemantic.Retain)]
			get {
				if (IsDirectBinding)
					return Runtime.GetNSObject<FBDialogsData> (Messaging.IntPtr_objc_msgSend (this.Handle, selDialogDataHandle));
				return Runtime.GetNSObject<FBDialogsData> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDialogDataHandle));
			}
		}

		public virtual NSError Error {
			[Export ("error", ArgumentSemantic.Retain)]
			get {
				if (IsDirectBinding)
					return Runtime.GetNSObject<NSError> (Messaging.IntPtr_objc_msgSend (this.Handle, selErrorHandle));
				return Runtime.GetNSObject<NSError> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selErrorHandle));
			}
		}

		public virtual string Id {
			[Export ("ID")]
			get {
				if (IsDirectBinding)
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selIDHandle));
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selIDHandle));
			}
		}

		[Export ("appCallFromURL:")]
		public static FBAppCall GetAppCallFromUrl (NSUrl url)
		{
			if (url == null)
				throw new ArgumentNullException ("url");
			return Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selAppCallFromURL_Handle, url.Handle));
		}

		[Export ("handleDidBecomeActive")]
		public static void HandleDidBecomeActive ()
		{
			Messaging.void_objc_msgSend (class_ptr, selHandleDidBecomeActiveHandle);
		}

		[Export ("handleDidBecomeActiveWithSession:")]
		public static void HandleDidBecomeActive (FBSession session)
		{
			Messaging.void_objc_msgSend_IntPtr (class_ptr, selHandleDidBecomeActiveWithSession_Handle, session == null ? IntPtr.Zero : session.Handle);
		}

		[Export ("handleOpenURL:sourceApplication:")]
		public static bool HandleOpenURL (NSUrl url, string sourceApplication)
		{
			if (url == null)
				throw new ArgumentNullException ("url");
			if (sourceApplication == null)
				throw new ArgumentNullException ("sourceApplication");
			var nssourceApplication = NSString.CreateNative (sourceApplication);
			bool ret = Messaging.bool_objc_msgSend_IntPtr_IntPtr (class_ptr, selHandleOpenURLSourceApplication_Handle, url.Handle, nssourceApplication);
			NSString.ReleaseNative (nssourceApplication);
			return ret;
		}

		[Export ("handleOpenURL:sourceApplication:withSession:")]
		public static bool HandleOpenURL (NSUrl url, string sourceApplication, FBSession session)
		{
			if (url == null)
				throw new ArgumentNullException ("url");
			if (sourceApplication == null)
				throw new ArgumentNullException ("sourceApplication");
			var nssourceApplication = NSString.CreateNative (sourceApplication);
			bool ret = ApiDefinition.Messaging.bool_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selHandleOpenURLSourceApplicationWithSession_Handle, url.Handle, nssourceApplication, session == null ? IntPtr.Zero : session.Handle);
			NSString.ReleaseNative (nssourceApplication);
			return ret;
		}

		[Export ("isEqualToAppCall:")]
		public virtual bool IsEqualToAppCall (FBAppCall appCall)
		{
			if (appCall == null)
				throw new ArgumentNullException ("appCall");
			if (IsDirectBinding)
				return Messaging.bool_objc_msgSend_IntPtr (this.Handle, selIsEqualToAppCall_Handle, appCall.Handle);
			return Messaging.bool_objc_msgSendSuper_IntPtr (this.SuperHandle, selIsEqualToAppCall_Handle, appCall.Handle);
		}
	}
}
