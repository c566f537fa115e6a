using MonoTouch.CoreAnimation;
using MonoTouch.CoreGraphics;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	// @protocol FBOpenGraphAction <FBGraphObject>
	[BaseType (typeof (NSObject))]
	[Protocol]
	interface FBOpenGraphAction : FBGraphObjectProtocol {

		// @optional @property (nonatomic, retain) id application;
		[Export ("application")]
		IFBGraphObjectProtocol GetApplication ();

		/// <summary>
		/// Each optional property is bound as a getter and setter pair, so the setter selector must
		/// be exactly "set" plus the capitalized property name and a trailing colon.
		/// </summary>
		[Export ("setApplication:")]
		void SetApplication (IFBGraphObjectProtocol application);

		// @optional @property (nonatomic, retain) id comments;
		[Export ("comments")]
		NSObject[] GetComments ();

		/// <summary>
		/// Comments, likes and tags are declared as id or a list protocol natively, but are bound
		/// here as arrays of NSObject.
		/// </summary>
		[Export ("setComments:")]
		void SetComments (NSObject[] comments);

		// @optional @property (nonatomic, retain) NSString * created_time;
		[Export ("created_time")]
		string GetCreatedTime ();

		/// <summary>
		/// The underscore in the native name is kept in the selector; renaming it to camel case
		/// would not match the native setter.
		/// </summary>
		[Export ("setCreated_time:")]
		void SetCreatedTime (string createdTime);

		// @optional @property (nonatomic, retain) NSString * end_time;
		[Export ("end_time")]
		string GetEndTime ();

		[Export ("setEnd_time:")]
		void SetEndTime (string endTime);

		// @optional @property (nonatomic, retain) NSString * expires_time;
		[Export ("expires_time")]
		string GetExpiresTime ();

		[Export ("setExpires_time:")]
		void SetExpiresTime (string expiresTime);

		// @optional @property (nonatomic, retain) id<FBGraphUser> from;
		[Export ("from")]
		IFBGraphUser GetFrom ();

		[Export ("setFrom:")]
		void SetFrom (IFBGraphUser fromUser);

		/// <summary>
		/// The native selector is objectID even though the managed methods are named GetId and
		/// SetId.
		/// </summary>
		[Export ("objectID")]
		string GetId ();

		[Export ("setObjectID:")]
		void SetId (string id);

		// @optional @property (nonatomic, retain) id<NSObject> image;
		[Export ("image")]
		NSObject GetImage ();

		/// <summary>
		/// The image is a plain NSObject because the native property only requires
		/// id&lt;NSObject&gt;.
		/// </summary>
		[Export ("setImage:")]
		void SetImage (NSObject image);

		// @optional @property (nonatomic, retain) id<FBGraphObjectList> likes;
		[Export ("likes")]
		NSObject[] GetLikes ();

		[Export ("setLikes:")]
		void SetLikes (NSObject[] likes);

		// @optional @property (nonatomic, retain) NSString * message;
		[Export ("message")]
		string GetMessage ();

		[Export ("setMessage:")]
		void SetMessage (string message);

		// @optional @property (nonatomic, retain) NSString * publish_time;
		[Export ("publish_time")]
		string GetPublishTime ();

		[Export ("setPublish_time:")]
		void SetPublishTime (string publishTime);

		// @optional @property (nonatomic, retain) NSString * ref;
		[Export ("ref")]
		string GetRef ();

		[Export ("setRef:")]
		void SetRef (string aRef);

		// @optional @property (nonatomic, retain) NSString * start_time;
		[Export ("start_time")]
		string GetStartTime ();

		[Export ("setStart_time:")]
		void SetStartTime (string startTime);

		// @optional @property (nonatomic, retain) id tags;
		[Export ("tags")]
		NSObject [] GetTags ();

		[Export ("setTags:")]
		void SetTags (NSObject [] tags);

		// @optional @property (nonatomic, retain) id<FBGraphPlace> place;
		[Export ("place")]
		IFBGraphPlace GetPlace ();

		[Export ("setPlace:")]
		void SetPlace (IFBGraphPlace place);
	}
}
