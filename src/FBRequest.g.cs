using System;
using System.ComponentModel;
using System.Threading.Tasks;

using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;
using MonoTouch.CoreLocation;

using MonoTouch;

namespace MonoTouch.FacebookConnect
{
	[Register ("FBRequest", true)]
	public partial class FBRequest : NSObject {
		static readonly IntPtr selConnectHandle = Selector.GetHandle ("connect");
		static readonly IntPtr selConnectionHandle = Selector.GetHandle ("connection");
		static readonly IntPtr selDelegateHandle = Selector.GetHandle ("delegate");
		static readonly IntPtr selErrorHandle = Selector.GetHandle ("error");
		static readonly IntPtr selGetRequestWithParamsHttpMethodDelegateRequestURL_Handle = Selector.GetHandle ("getRequestWithParams:httpMethod:delegate:requestURL:");
		static readonly IntPtr selGraphObjectHandle = Selector.GetHandle ("graphObject");
		static readonly IntPtr selGraphPathHandle = Selector.GetHandle ("graphPath");
		static readonly IntPtr selHttpMethodHandle = Selector.GetHandle ("httpMethod");
		static readonly IntPtr selHTTPMethodHandle = Selector.GetHandle ("HTTPMethod");
		static readonly IntPtr selInitForPostWithSessionGraphPathGraphObject_Handle = Selector.GetHandle ("initForPostWithSession:graphPath:graphObject:");
		static readonly IntPtr selInitWithSessionGraphPath_Handle = Selector.GetHandle ("initWithSession:graphPath:");
		static readonly IntPtr selInitWithSessionGraphPathParametersHTTPMethod_Handle = Selector.GetHandle ("initWithSession:graphPath:parameters:HTTPMethod:");
		static readonly IntPtr selInitWithSessionRestMethodParametersHTTPMethod_Handle = Selector.GetHandle ("initWithSession:restMethod:parameters:HTTPMethod:");
		static readonly IntPtr selLoadingHandle = Selector.GetHandle ("loading");
		static readonly IntPtr selOverrideVersionPartWith_Handle = Selector.GetHandle ("overrideVersionPartWith:");
		static readonly IntPtr selParametersHandle = Selector.GetHandle ("parameters");
		static readonly IntPtr selRequestForCustomAudienceThirdPartyID_Handle = Selector.GetHandle ("requestForCustomAudienceThirdPartyID:");
		static readonly IntPtr selRequestForDeleteObject_Handle = Selector.GetHandle ("requestForDeleteObject:");
		static readonly IntPtr selRequestForGraphPath_Handle = Selector.GetHandle ("requestForGraphPath:");
		static readonly IntPtr selRequestForMeHandle = Selector.GetHandle ("requestForMe");
		static readonly IntPtr selRequestForMyFriendsHandle = Selector.GetHandle ("requestForMyFriends");
		static readonly IntPtr selRequestForPlacesSearchAtCoordinateRadiusInMetersResultsLimitSearchText_Handle = Selector.GetHandle ("requestForPlacesSearchAtCoordinate:radiusInMeters:resultsLimit:searchText:");
		static readonly IntPtr selRequestForPostOpenGraphObject_Handle = Selector.GetHandle ("requestForPostOpenGraphObject:");
		static readonly IntPtr selRequestForPostOpenGraphObjectWithTypeTitleImageUrlDescriptionObjectProperties_Handle = Selector.GetHandle ("requestForPostOpenGraphObjectWithType:title:image:url:description:objectProperties:");
		static readonly IntPtr selRequestForPostStatusUpdate_Handle = Selector.GetHandle ("requestForPostStatusUpdate:");
		static readonly IntPtr selRequestForPostStatusUpdatePlaceTags_Handle = Selector.GetHandle ("requestForPostStatusUpdate:place:tags:");
		static readonly IntPtr selRequestForPostWithGraphPathGraphObject_Handle = Selector.GetHandle ("requestForPostWithGraphPath:graphObject:");
		static readonly IntPtr selRequestForUpdateOpenGraphObject_Handle = Selector.GetHandle ("requestForUpdateOpenGraphObject:");
		static readonly IntPtr selRequestForUpdateOpenGraphObjectWithIdTitleImageUrlDescriptionObjectProperties_Handle = Selector.GetHandle ("requestForUpdateOpenGraphObjectWithId:title:image:url:description:objectProperties:");
		static readonly IntPtr selRequestForUploadPhoto_Handle = Selector.GetHandle ("requestForUploadPhoto:");
		static readonly IntPtr selRequestForUploadStagingResourceWithImage_Handle = Selector.GetHandle ("requestForUploadStagingResourceWithImage:");
		static readonly IntPtr selRequestWithGraphPathParametersHTTPMethod_Handle = Selector.GetHandle ("requestWithGraphPath:parameters:HTTPMethod:");
		static readonly IntPtr selResponseTextHandle = Selector.GetHandle ("responseText");
		static readonly IntPtr selRestMethodHandle = Selector.GetHandle ("restMethod");
		static readonly IntPtr selSerializeURLParams_Handle = Selector.GetHandle ("serializeURL:params:");
		static readonly IntPtr selSerializeURLParamsHttpMethod_Handle = Selector.GetHandle ("serializeURL:params:httpMethod:");
		static readonly IntPtr selSessionHandle = Selector.GetHandle ("session");
		static readonly IntPtr selSetConnection_Handle = Selector.GetHandle ("setConnection:");
		static readonly IntPtr selSetDelegate_Handle = Selector.GetHandle ("setDelegate:");
		static readonly IntPtr selSetError_Handle = Selector.GetHandle ("setError:");
		static readonly IntPtr selSetGraphObject_Handle = Selector.GetHandle ("setGraphObject:");
		static readonly IntPtr selSetGraphPath_Handle = Selector.GetHandle ("setGraphPath:");
		static readonly IntPtr selSetHttpMethod_Handle = Selector.GetHandle ("setHttpMethod:");
		static readonly IntPtr selSetHTTPMethod_Handle = Selector.GetHandle ("setHTTPMethod:");
		static readonly IntPtr selSetResponseText_Handle = Selector.GetHandle ("setResponseText:");
		static readonly IntPtr selSetRestMethod_Handle = Selector.GetHandle ("setRestMethod:");
		static readonly IntPtr selSetSession_Handle = Selector.GetHandle ("setSession:");
		static readonly IntPtr selSetUrl_Handle = Selector.GetHandle ("setUrl:");
		static readonly IntPtr selStartWithCompletionHandler_Handle = Selector.GetHandle ("startWithCompletionHandler:");
		static readonly IntPtr selStateHandle = Selector.GetHandle ("state");
		static readonly IntPtr selUrlHandle = Selector.GetHandle ("url");
		static readonly IntPtr class_ptr = Class.GetHandle ("FBRequest");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		object __mt_Connection_var;
		object __mt_Error_var;
		static object __mt_ForMe_var_static;
		static object __mt_ForMyFriends_var_static;
		object __mt_GraphObject_var;
		object __mt_Parameters_var;
		object __mt_ResponseText_var;
		object __mt_Session_var;
		object __mt_WeakDelegate_var;
		static NSString _GraphBasePath;
		// This is the default constructor...
		[Export ("init")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public FBRequest () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			}
			else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public FBRequest (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException("Type does not conform to NSCoding");
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public FBRequest (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public FBRequest (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithSession:graphPath:")]
		public FBRequest (FBSession session, string graphPath) : base (NSObjectFlag.Empty)
		{
			if (graphPath == null)
				throw new ArgumentNullException ("graphPath");
			var nsgraphPath = NSString.CreateNative (graphPath);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (this.Handle, selInitWithSessionGraphPath_Handle, session == null ? IntPtr.Zero : session.Handle, nsgraphPath), "initWithSession:graphPath:");
			}
			else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, selInitWithSessionGraphPath_Handle, session == null ? IntPtr.Zero : session.Handle, nsgraphPath), "initWithSession:graphPath:");
			}
			NSString.ReleaseNative (nsgraphPath);
		}

		[Export ("initWithSession:graphPath:parameters:HTTPMethod:")]
		public FBRequest (FBSession session, string graphPath, NSDictionary parameters, string HTTPMethod) : base (NSObjectFlag.Empty)
		{
			if (graphPath == null)
				throw new ArgumentNullException ("graphPath");
			var nsgraphPath = NSString.CreateNative (graphPath);
			var nsHTTPMethod = NSString.CreateNative (HTTPMethod);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (this.Handle, selInitWithSessionGraphPathParametersHTTPMethod_Handle, session == null ? IntPtr.Zero : session.Handle, nsgraphPath, parameters == null ? IntPtr.Zero : parameters.Handle, nsHTTPMethod), "initWithSession:graphPath:parameters:HTTPMethod:");
			}
			else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr (this.SuperHandle, selInitWithSessionGraphPathParametersHTTPMethod_Handle, session == null ? IntPtr.Zero : session.Handle, nsgraphPath, parameters == null ? IntPtr.Zero : parameters.Handle, nsHTTPMethod), "initWithSession:graphPath:parameters:HTTPMethod:");
			}
			NSString.ReleaseNative (nsgraphPath);
			NSString.ReleaseNative (nsHTTPMethod);
		}

		[Export ("initForPostWithSession:graphPath:graphObject:")]
		public FBRequest (FBSession session, string graphPath, IFBGraphObjectProtocol graphObject) : base (NSObjectFlag.Empty)
		{
			if (graphPath == null)
				throw new ArgumentNullException ("graphPath");
			if (graphObject == null)
				throw new ArgumentNullException ("graphObject");
			var nsgraphPath = NSString.CreateNative (graphPath);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (this.Handle, selInitForPostWithSessionGraphPathGraphObject_Handle, session == null ? IntPtr.Zero : session.Handle, nsgraphPath, graphObject.Handle), "initForPostWithSession:graphPath:graphObject:");
			}
			else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr (this.SuperHandle, selInitForPostWithSessionGraphPathGraphObject_Handle, session == null ? IntPtr.Zero : session.Handle, nsgraphPath, graphObject.Handle), "initForPostWithSession:graphPath:graphObject:");
			}
			NSString.ReleaseNative (nsgraphPath);
		}

		[Export ("initWithSession:restMethod:parameters:HTTPMethod:")]
		public FBRequest (FBSession session, NSString restMethod, NSDictionary parameters, string HTTPMethod) : base (NSObjectFlag.Empty)
		{
			if (restMethod == null)
				throw new ArgumentNullException ("restMethod");
			var nsHTTPMethod = NSString.CreateNative (HTTPMethod);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (this.Handle, selInitWithSessionRestMethodParametersHTTPMethod_Handle, session == null ? IntPtr.Zero : session.Handle, restMethod.Handle, parameters == null ? IntPtr.Zero : parameters.Handle, nsHTTPMethod), "initWithSession:restMethod:parameters:HTTPMethod:");
			}
			else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr (this.SuperHandle, selInitWithSessionRestMethodParametersHTTPMethod_Handle, session == null ? IntPtr.Zero : session.Handle, restMethod.Handle, parameters == null ? IntPtr.Zero : parameters.Handle, nsHTTPMethod), "initWithSession:restMethod:parameters:HTTPMethod:");
			}
			NSString.ReleaseNative (nsHTTPMethod);
		}

		public unsafe virtual NSUrlConnection Connection {
			[Export ("connection")]
			get {
				NSUrlConnection ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSUrlConnection>(Messaging.IntPtr_objc_msgSend (this.Handle, selConnectionHandle));
				} else {
					ret = Runtime.GetNSObject<NSUrlConnection>(Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selConnectionHandle));
				}
				if (!IsNewRefcountEnabled ())
					__mt_Connection_var = ret;
				return ret;
			}
			[Export ("setConnection:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetConnection_Handle, value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetConnection_Handle, value.Handle);
				}

				if (!IsNewRefcountEnabled ())
					__mt_Connection_var = value;
			}
		}

		public new FBRequestDelegate Delegate {
			get { return WeakDelegate as FBRequestDelegate; }
			set { WeakDelegate = value; }
		}

		public unsafe virtual NSError Error {
			[Export ("error")]
			get {
				NSError ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSError>(Messaging.IntPtr_objc_msgSend (this.Handle, selErrorHandle));
				} else {
					ret = Runtime.GetNSObject<NSError>(Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selErrorHandle));
				}
				if (!IsNewRefcountEnabled ())
					__mt_Error_var = ret;
				return ret;
			}
			[Export ("setError:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetError_Handle, value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetError_Handle, value.Handle);
				}

				if (!IsNewRefcountEnabled ())
					__mt_Error_var = value;
			}
		}

		public unsafe static FBRequest ForMe {
			[Export ("requestForMe")]
			get {
				var ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend (class_ptr, selRequestForMeHandle));
				if (!IsNewRefcountEnabled ())
					__mt_ForMe_var_static = ret;
				return ret;
			}
		}

		public unsafe static FBRequest ForMyFriends {
			[Export ("requestForMyFriends")]
			get {
				var ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend (class_ptr, selRequestForMyFriendsHandle));
				if (!IsNewRefcountEnabled ())
					__mt_ForMyFriends_var_static = ret;
				return ret;
			}
		}

		public virtual IFBGraphObjectProtocol GraphObject {
			[Export ("graphObject")]
			get {
				IFBGraphObjectProtocol ret;
				if (IsDirectBinding) {
					ret = Runtime.GetINativeObject<IFBGraphObjectProtocol> (Messaging.IntPtr_objc_msgSend (this.Handle, selGraphObjectHandle), false);
				} else {
					ret = Runtime.GetINativeObject<IFBGraphObjectProtocol> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selGraphObjectHandle), false);
				}
				if (!IsNewRefcountEnabled ())
					__mt_GraphObject_var = ret;
				return ret;
			}
			[Export ("setGraphObject:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetGraphObject_Handle, value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetGraphObject_Handle, value.Handle);
				}

				if (!IsNewRefcountEnabled ())
					__mt_GraphObject_var = value;
			}
		}

		public unsafe virtual string GraphPath {
			[Export ("graphPath", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selGraphPathHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selGraphPathHandle));
				}
			}
			[Export ("setGraphPath:", ArgumentSemantic.Copy)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var arg0 = NSString.CreateNative (value);

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetGraphPath_Handle, arg0);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetGraphPath_Handle, arg0);
				}
				NSString.ReleaseNative (arg0);
			}
		}

		public unsafe virtual string HttpMethod {
			[Export ("httpMethod")]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selHttpMethodHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selHttpMethodHandle));
				}
			}
			[Export ("setHttpMethod:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var arg0 = NSString.CreateNative (value);

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetHttpMethod_Handle, arg0);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetHttpMethod_Handle, arg0);
				}
				NSString.ReleaseNative (arg0);
			}
		}

		public unsafe virtual string HTTPMethod {
			[Export ("HTTPMethod", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selHTTPMethodHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selHTTPMethodHandle));
				}
			}
			[Export ("setHTTPMethod:", ArgumentSemantic.Copy)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var arg0 = NSString.CreateNative (value);

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetHTTPMethod_Handle, arg0);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetHTTPMethod_Handle, arg0);
				}
				NSString.ReleaseNative (arg0);
			}
		}

		public unsafe virtual NSMutableDictionary Parameters {
			[Export ("parameters")]
			get {
				NSMutableDictionary ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSMutableDictionary>(Messaging.IntPtr_objc_msgSend (this.Handle, selParametersHandle));
				} else {
					ret = Runtime.GetNSObject<NSMutableDictionary>(Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selParametersHandle));
				}
				if (!IsNewRefcountEnabled ())
					__mt_Parameters_var = ret;
				return ret;
			}
		}

		public unsafe virtual NSMutableData ResponseText {
			[Export ("responseText")]
			get {
				NSMutableData ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSMutableData>(Messaging.IntPtr_objc_msgSend (this.Handle, selResponseTextHandle));
				} else {
					ret = Runtime.GetNSObject<NSMutableData>(Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selResponseTextHandle));
				}
				if (!IsNewRefcountEnabled ())
					__mt_ResponseText_var = ret;
				return ret;
			}
			[Export ("setResponseText:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetResponseText_Handle, value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetResponseText_Handle, value.Handle);
				}

				if (!IsNewRefcountEnabled ())
					__mt_ResponseText_var = value;
			}
		}

		public unsafe virtual string RestMethod {
			[Export ("restMethod", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selRestMethodHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selRestMethodHandle));
				}
			}
			[Export ("setRestMethod:", ArgumentSemantic.Copy)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var arg0 = NSString.CreateNative (value);

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetRestMethod_Handle, arg0);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetRestMethod_Handle, arg0);
				}
				NSString.ReleaseNative (arg0);
			}
		}

		public virtual FBSession Session {
			[Export ("session")]
			get {
				FBSession ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<FBSession>(Messaging.IntPtr_objc_msgSend (this.Handle, selSessionHandle));
				} else {
					ret = Runtime.GetNSObject<FBSession>(Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selSessionHandle));
				}
				if (!IsNewRefcountEnabled ())
					__mt_Session_var = ret;
				return ret;
			}
			[Export ("setSession:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetSession_Handle, value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetSession_Handle, value.Handle);
				}

				if (!IsNewRefcountEnabled ())
					__mt_Session_var = value;
			}
		}

		public unsafe virtual FBRequestState State {
			[Export ("state")]
			get {
				if (IsDirectBinding) {
					return (FBRequestState) Messaging.int_objc_msgSend (this.Handle, selStateHandle);
				} else {
					return (FBRequestState) Messaging.int_objc_msgSendSuper (this.SuperHandle, selStateHandle);
				}
			}
		}

		public unsafe virtual string Url {
			[Export ("url")]
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selUrlHandle));
				} else {
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selUrlHandle));
				}
			}
			[Export ("setUrl:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var arg0 = NSString.CreateNative (value);

				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetUrl_Handle, arg0);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetUrl_Handle, arg0);
				}
				NSString.ReleaseNative (arg0);
			}
		}

		public unsafe virtual NSObject WeakDelegate {
			[Export ("delegate")]
			get {
				NSObject ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSObject>(Messaging.IntPtr_objc_msgSend (this.Handle, selDelegateHandle));
				} else {
					ret = Runtime.GetNSObject<NSObject>(Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDelegateHandle));
				}
				if (!IsNewRefcountEnabled ())
					__mt_WeakDelegate_var = ret;
				return ret;
			}
			[Export ("setDelegate:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetDelegate_Handle, value == null ? IntPtr.Zero : value.Handle);
				} else {
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetDelegate_Handle, value == null ? IntPtr.Zero : value.Handle);
				}

				if (!IsNewRefcountEnabled ())
					__mt_WeakDelegate_var = value;
			}
		}

		[Field ("FBGraphBasePath", "__Internal")]
		public static NSString GraphBasePath {
			get {
				if (_GraphBasePath == null)
					_GraphBasePath = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBGraphBasePath");
				return _GraphBasePath;
			}
		}

		[Export ("connect")]
		public virtual void Connect ()
		{
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend (this.Handle, selConnectHandle);
			} else {
				Messaging.void_objc_msgSendSuper (this.SuperHandle, selConnectHandle);
			}
		}

		[Export ("requestForCustomAudienceThirdPartyID:")]
		public unsafe static FBRequest ForCustomAudienceThirdPartyID (FBSession session)
		{
			if (session == null)
				throw new ArgumentNullException ("session");
			return Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selRequestForCustomAudienceThirdPartyID_Handle, session.Handle));
		}

		[Export ("requestForDeleteObject:")]
		public unsafe static FBRequest ForDeleteObject (NSObject aObject)
		{
			if (aObject == null)
				throw new ArgumentNullException ("aObject");
			return Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selRequestForDeleteObject_Handle, aObject.Handle));
		}

		[Export ("requestForGraphPath:")]
		public static FBRequest ForGraphPath (string graphPath)
		{
			if (graphPath == null)
				throw new ArgumentNullException ("graphPath");
			var nsgraphPath = NSString.CreateNative (graphPath);
			FBRequest __ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selRequestForGraphPath_Handle, nsgraphPath));
			NSString.ReleaseNative (nsgraphPath);
			return __ret;
		}

		[Export ("requestForPlacesSearchAtCoordinate:radiusInMeters:resultsLimit:searchText:")]
		public static FBRequest ForPlacesSearchAtCoordinate (CLLocationCoordinate2D coordinate, int radius, int limit, string searchText)
		{
			if (searchText == null)
				throw new ArgumentNullException ("searchText");
			var nssearchText = NSString.CreateNative (searchText);
			FBRequest __ret = Runtime.GetNSObject<FBRequest> (ApiDefinition.Messaging.IntPtr_objc_msgSend_CLLocationCoordinate2D_int_int_IntPtr (class_ptr, selRequestForPlacesSearchAtCoordinateRadiusInMetersResultsLimitSearchText_Handle, coordinate, radius, limit, nssearchText));
			NSString.ReleaseNative (nssearchText);
			return __ret;
		}

		[Export ("requestForPostOpenGraphObject:")]
		public unsafe static FBRequest ForPostOpenGraphObject (IFBOpenGraphObject aObject)
		{
			if (aObject == null)
				throw new ArgumentNullException ("aObject");
			return Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selRequestForPostOpenGraphObject_Handle, aObject.Handle));
		}

		[Export ("requestForPostOpenGraphObjectWithType:title:image:url:description:objectProperties:")]
		public unsafe static FBRequest ForPostOpenGraphObject (string aType, string title, NSObject image, NSObject url, string description, NSDictionary objectProperties)
		{
			if (aType == null)
				throw new ArgumentNullException ("aType");
			if (title == null)
				throw new ArgumentNullException ("title");
			if (image == null)
				throw new ArgumentNullException ("image");
			if (url == null)
				throw new ArgumentNullException ("url");
			if (description == null)
				throw new ArgumentNullException ("description");
			if (objectProperties == null)
				throw new ArgumentNullException ("objectProperties");
			var nsaType = NSString.CreateNative (aType);
			var nstitle = NSString.CreateNative (title);
			var nsdescription = NSString.CreateNative (description);
			FBRequest __ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selRequestForPostOpenGraphObjectWithTypeTitleImageUrlDescriptionObjectProperties_Handle, nsaType, nstitle, image.Handle, url.Handle, nsdescription, objectProperties.Handle));
			NSString.ReleaseNative (nsaType);
			NSString.ReleaseNative (nstitle);
			NSString.ReleaseNative (nsdescription);
			return __ret;
		}

		[Export ("requestForUpdateOpenGraphObjectWithId:title:image:url:description:objectProperties:")]
		public unsafe static FBRequest ForPostOpenGraphObject (NSObject objectId, string title, NSObject image, NSObject url, string description, NSDictionary objectProperties)
		{
			if (objectId == null)
				throw new ArgumentNullException ("objectId");
			if (title == null)
				throw new ArgumentNullException ("title");
			if (image == null)
				throw new ArgumentNullException ("image");
			if (url == null)
				throw new ArgumentNullException ("url");
			if (description == null)
				throw new ArgumentNullException ("description");
			if (objectProperties == null)
				throw new ArgumentNullException ("objectProperties");
			var nstitle = NSString.CreateNative (title);
			var nsdescription = NSString.CreateNative (description);
			FBRequest __ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selRequestForUpdateOpenGraphObjectWithIdTitleImageUrlDescriptionObjectProperties_Handle, objectId.Handle, nstitle, image.Handle, url.Handle, nsdescription, objectProperties.Handle));
			NSString.ReleaseNative (nstitle);
			NSString.ReleaseNative (nsdescription);
			return __ret;
		}

		[Export ("requestForPostStatusUpdate:")]
		public static FBRequest ForPostStatusUpdate (string message)
		{
			if (message == null)
				throw new ArgumentNullException ("message");
			var nsmessage = NSString.CreateNative (message);
			FBRequest __ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selRequestForPostStatusUpdate_Handle, nsmessage));
			NSString.ReleaseNative (nsmessage);
			return __ret;
		}

		[Export ("requestForPostStatusUpdate:place:tags:")]
		public static FBRequest ForPostStatusUpdate (string message, NSObject place, NSObject [] tags)
		{
			if (message == null)
				throw new ArgumentNullException ("message");
			if (tags == null)
				throw new ArgumentNullException ("tags");
			var nsmessage = NSString.CreateNative (message);
			var nstags = NSArray.FromNSObjects (tags);
			FBRequest __ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selRequestForPostStatusUpdatePlaceTags_Handle, nsmessage, place == null ? IntPtr.Zero : place.Handle, nstags.Handle));
			NSString.ReleaseNative (nsmessage);
			nstags.Dispose ();
			return __ret;
		}

		[Export ("requestForPostWithGraphPath:graphObject:")]
		public static FBRequest ForPostWithGraphPath (string graphPath, IFBGraphObjectProtocol graphObject)
		{
			if (graphPath == null)
				throw new ArgumentNullException ("graphPath");
			if (graphObject == null)
				throw new ArgumentNullException ("graphObject");
			var nsgraphPath = NSString.CreateNative (graphPath);
			FBRequest __ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selRequestForPostWithGraphPathGraphObject_Handle, nsgraphPath, graphObject.Handle));
			NSString.ReleaseNative (nsgraphPath);
			return __ret;
		}

		[Export ("requestForUpdateOpenGraphObject:")]
		public unsafe static FBRequest ForUpdateOpenGraphObject (IFBOpenGraphObject aObject)
		{
			if (aObject == null)
				throw new ArgumentNullException ("aObject");
			return Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selRequestForUpdateOpenGraphObject_Handle, aObject.Handle));
		}

		[Export ("requestForUploadPhoto:")]
		public unsafe static FBRequest ForUploadPhoto (UIImage photo)
		{
			if (photo == null)
				throw new ArgumentNullException ("photo");
			return Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selRequestForUploadPhoto_Handle, photo.Handle));
		}

		[Export ("requestForUploadStagingResourceWithImage:")]
		public unsafe static FBRequest ForUploadStagingResource (UIImage image)
		{
			if (image == null)
				throw new ArgumentNullException ("image");
			return Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selRequestForUploadStagingResourceWithImage_Handle, image.Handle));
		}

		[Export ("getRequestWithParams:httpMethod:delegate:requestURL:")]
		public unsafe static FBRequest GetRequest (NSMutableDictionary parameters, string method, FBRequestDelegate aDelegate, string url)
		{
			if (parameters == null)
				throw new ArgumentNullException ("parameters");
			if (method == null)
				throw new ArgumentNullException ("method");
			if (aDelegate == null)
				throw new ArgumentNullException ("aDelegate");
			if (url == null)
				throw new ArgumentNullException ("url");
			var nsmethod = NSString.CreateNative (method);
			var nsurl = NSString.CreateNative (url);
			FBRequest __ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selGetRequestWithParamsHttpMethodDelegateRequestURL_Handle, parameters.Handle, nsmethod, aDelegate.Handle, nsurl));
			NSString.ReleaseNative (nsmethod);
			NSString.ReleaseNative (nsurl);
			return __ret;
		}

		[Export ("loading")]
		public virtual bool Loading ()
		{
			if (IsDirectBinding) {
				return Messaging.bool_objc_msgSend (this.Handle, selLoadingHandle);
			} else {
				return Messaging.bool_objc_msgSendSuper (this.SuperHandle, selLoadingHandle);
			}
		}

		[Export ("overrideVersionPartWith:")]
		public virtual void OverrideVersionPart (string version)
		{
			if (version == null)
				throw new ArgumentNullException ("version");
			var nsversion = NSString.CreateNative (version);
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_IntPtr (this.Handle, selOverrideVersionPartWith_Handle, nsversion);
			} else {
				Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selOverrideVersionPartWith_Handle, nsversion);
			}
			NSString.ReleaseNative (nsversion);
		}

		[Export ("serializeURL:params:")]
		public static string Serialize (string baseUrl, NSDictionary parameters)
		{
			if (baseUrl == null)
				throw new ArgumentNullException ("baseUrl");
			if (parameters == null)
				throw new ArgumentNullException ("parameters");
			var nsbaseUrl = NSString.CreateNative (baseUrl);
			string __ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selSerializeURLParams_Handle, nsbaseUrl, parameters.Handle));
			NSString.ReleaseNative (nsbaseUrl);
			return __ret;
		}

		[Export ("serializeURL:params:httpMethod:")]
		public static string Serialize (string baseUrl, NSDictionary parameters, string httpMethod)
		{
			if (baseUrl == null)
				throw new ArgumentNullException ("baseUrl");
			if (parameters == null)
				throw new ArgumentNullException ("parameters");
			if (httpMethod == null)
				throw new ArgumentNullException ("httpMethod");
			var nsbaseUrl = NSString.CreateNative (baseUrl);
			var nshttpMethod = NSString.CreateNative (httpMethod);
			string __ret = NSString.FromHandle (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selSerializeURLParamsHttpMethod_Handle, nsbaseUrl, parameters.Handle, nshttpMethod));
			NSString.ReleaseNative (nsbaseUrl);
			NSString.ReleaseNative (nshttpMethod);
			return __ret;
		}

		[Export ("startWithCompletionHandler:")]
		public unsafe virtual FBRequestConnection Start (FBRequestHandler handler)
		{
			if (handler == null)
				throw new ArgumentNullException ("handler");
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			block_handler.SetupBlock (Trampolines.SDFBRequestHandler.Handler, handler);
			FBRequestConnection ret;
			if (IsDirectBinding) {
				ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, selStartWithCompletionHandler_Handle, (IntPtr) block_ptr_handler));
			} else {
				ret = Runtime.GetNSObject<FBRequestConnection> (Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, selStartWithCompletionHandler_Handle, (IntPtr) block_ptr_handler));
			}
			block_ptr_handler->CleanupBlock ();
			return ret;
		}

		public virtual Task<FBRequestResult> StartAsync ()
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			Start ((connection, result, error) => {
				if (error != null) {
					tcs.SetException (new NSErrorException (error));
				} else {
					tcs.SetResult (new FBRequestResult (connection, result));
				}
			});
			
			return tcs.Task;
		}

		public virtual Task<FBRequestResult> StartAsync (out FBRequestConnection _result)
		{
			var tcs = new TaskCompletionSource<FBRequestResult> ();
			
			_result = Start ((connection, res, error) => {
				if (error != null) {
					tcs.SetException (new NSErrorException (error));
				} else {
					tcs.SetResult (new FBRequestResult (connection, res));
				}
			});
			
			return tcs.Task;
		}
		[Export ("requestWithGraphPath:parameters:HTTPMethod:")]
		public static FBRequest WithGraphPath (string graphPath, NSDictionary parameters, string HTTPMethod)
		{
			if (graphPath == null)
				throw new ArgumentNullException ("graphPath");
			var nsgraphPath = NSString.CreateNative (graphPath);
			var nsHTTPMethod = NSString.CreateNative (HTTPMethod);
			FBRequest __ret = Runtime.GetNSObject<FBRequest> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selRequestWithGraphPathParametersHTTPMethod_Handle, nsgraphPath, parameters == null ? IntPtr.Zero : parameters.Handle, nsHTTPMethod));
			NSString.ReleaseNative (nsgraphPath);
			NSString.ReleaseNative (nsHTTPMethod);
			return __ret;
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			if (Handle == IntPtr.Zero) {
				__mt_Connection_var = null;
				__mt_Error_var = null;
				__mt_GraphObject_var = null;
				__mt_Parameters_var = null;
				__mt_ResponseText_var = null;
				__mt_Session_var = null;
				__mt_WeakDelegate_var = null;
			}
		}

	}
}
