using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.CoreGraphics;


namespace MonoTouch.FacebookConnect
{
	/// <summary>
	/// Class FBAppCall.
	/// </summary>
	// @interface FBAppCall : NSObject
	[BaseType (typeof(NSObject))]
	public partial interface FBAppCall
	{
		/// <summary>
		/// Represents the native property "accessTokenData".
		/// </summary>
		// @property (retain, nonatomic) FBAccessTokenData * _Nullable accessTokenData;
		[NullAllowed, Export ("accessTokenData", ArgumentSemantic.Retain)]
		FBAccessTokenData AccessTokenData { get; }

		/// <summary>
		/// Represents the native property "appLinkData".
		/// </summary>
		// @property (retain, nonatomic) FBAppLinkData * _Nullable appLinkData;
		[NullAllowed, Export ("appLinkData", ArgumentSemantic.Retain)]
		FBAppLinkData AppLinkData { get; }

		/// <summary>
		/// Represents the native property "dialogData".
		/// </summary>
		// @property (retain, nonatomic) FBDialogsData * _Nullable dialogData;
		[NullAllowed, Export ("dialogData", ArgumentSemantic.Retain)]
		FBDialogsData DialogData { get; }

		/// <summary>
		/// Represents the native property "error".
		/// </summary>
		// @property (retain, nonatomic) NSError * _Nullable error;
		[NullAllowed, Export ("error", ArgumentSemantic.Retain)]
		NSError Error { get; }

		/// <summary>
		/// Represents the native property "ID".
		/// </summary>
		// @property (copy, nonatomic) NSString * _Nonnull ID;
		[Export ("ID")]
		string Id { get; }

		/// <summary>
		/// Represents the native static method "appCallFromURL:".
		/// </summary>
		// +(FBAppCall * _Nullable)appCallFromURL:(NSURL * _Nonnull)url;
		[Static, Export ("appCallFromURL:")]
		[return: NullAllowed]
		FBAppCall GetAppCallFromUrl (NSUrl url);

		/// <summary>
		/// Represents the native static method "handleDidBecomeActive".
		/// </summary>
		// +(void)handleDidBecomeActive;
		[Static, Export ("handleDidBecomeActive")]
		void HandleDidBecomeActive ();

		/// <summary>
		/// Represents the native static method "handleDidBecomeActiveWithSession:".
		/// </summary>
		// +(void)handleDidBecomeActiveWithSession:(FBSession * _Nullable)session;
		[Static, Export ("handleDidBecomeActiveWithSession:")]
		void HandleDidBecomeActive ([NullAllowed] FBSession session);

		/// <summary>
		/// Represents the native static method "handleOpenURL:sourceApplication:".
		/// </summary>
		// +(BOOL)handleOpenURL:(NSURL * _Nonnull)url sourceApplication:(NSString * _Nonnull)sourceApplication;
		[Static, Export ("handleOpenURL:sourceApplication:")]
		bool HandleOpenURL (NSUrl url, string sourceApplication);

		/// <summary>
		/// Represents the native static method "handleOpenURL:sourceApplication:withSession:".
		/// </summary>
		// +(BOOL)handleOpenURL:(NSURL * _Nonnull)url sourceApplication:(NSString * _Nonnull)sourceApplication withSession:(FBSession * _Nullable)session;
		[Static, Export ("handleOpenURL:sourceApplication:withSession:")]
		bool HandleOpenURL (NSUrl url, string sourceApplication, [NullAllowed] FBSession session);

		/// <summary>
		/// Represents the native instance method "isEqualToAppCall:".
		/// </summary>
		// -(BOOL)isEqualToAppCall:(FBAppCall * _Nonnull)appCall;
		[Export ("isEqualToAppCall:")]
		bool IsEqualToAppCall (FBAppCall appCall);
	}
}
