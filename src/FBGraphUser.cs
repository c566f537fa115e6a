using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	// @protocol FBGraphUser <FBGraphObject, NSObject>
	[BaseType (typeof(NSObject), Name="FBGraphUser")]
	[Protocol]
	interface FBGraphUser
	{
		// @property (copy, nonatomic) NSString * first_name;
		[Export ("first_name")]
		string GetFirstName ();

		/// <summary>
		/// Objective-C builds a setter selector by capitalizing only the first letter of the
		/// property name, so first_name becomes setFirst_name: with the underscore kept.
		/// </summary>
		[Export ("setFirst_name:")]
		void SetFirstName (string firstName);

		// @property (copy, nonatomic) NSString * last_name;
		[Export ("last_name")]
		string GetLastName ();

		/// <summary>
		/// The selector must stay setLast_name: to match the native property last_name.
		/// </summary>
		[Export ("setLast_name:")]
		void SetLastName (string middleName);

		// @property (copy, nonatomic) NSString * middle_name;
		[Export ("middle_name")]
		string GetMiddleName ();

		/// <summary>
		/// The selector must stay setMiddle_name: to match the native property middle_name.
		/// </summary>
		[Export ("setMiddle_name:")]
		void SetMiddleName (string middleName);

		// @property (copy, nonatomic) NSString * name;
		[Export ("name")]
		string GetName ();

		[Export ("setName:")]
		void SetName (string name);

		// @property (copy, nonatomic) NSString * link;
		[Export ("link")]
		string GetLink ();

		[Export ("setLink:")]
		void SetLink (string link);

		// @property (copy, nonatomic) NSString * username;
		[Export ("username")]
		string GetUsername ();

		[Export ("setUsername:")]
		void SetUsername (string username);

		// @property (copy, nonatomic) NSString * birthday;
		[Export ("birthday")]
		string GetBirthday ();

		[Export ("setBirthday:")]
		void SetBirthday (string birthday);

		// @property (nonatomic, retain) id<FBGraphPlace> location;
		[Export ("location", ArgumentSemantic.Retain)]
		IFBGraphPlace GetLocation ();

		/// <summary>
		/// Retain semantics: the native object keeps a reference to the place rather than a copy.
		/// </summary>
		[Export ("setLocation:", ArgumentSemantic.Retain)]
		void SetLocation (IFBGraphPlace location);

		// @property (readonly, assign, nonatomic) NSUInteger count;
		[Export ("count")]
		uint GetCount ();

		// @property (copy, nonatomic) NSString * objectID;
		[Export ("objectID")]
		string GetId ();

		/// <summary>
		/// The native property is objectID, so the selector stays setObjectID: even though the
		/// managed name is SetId.
		/// </summary>
		[Export ("setObjectID:")]
		void SetId (string id);

		// @property (readonly, nonatomic) NSEnumerator * keyEnumerator;
		[Export ("keyEnumerator")]
		NSEnumerator GetKeyEnumerator ();

		// -(id)objectForKey:(NSString *)aKey;
		[Export ("objectForKey:")]
		NSObject ObjectForKey (string aKey);

		// -(void)setObject:(id)anObject forKey:(NSString *)aKey;
		[Export ("setObject:forKey:")]
		void SetObject (NSObject anObject, string aKey);

		// -(void)removeObjectForKey:(NSString *)aKey;
		[Export ("removeObjectForKey:")]
		void RemoveObjectForKey (string aKey);
	}
}
