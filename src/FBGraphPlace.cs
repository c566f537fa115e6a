using System;
using System.ComponentModel;

using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	[Register ("FBGraphPlace", true)]
	[Protocol]
	public class FBGraphPlace : NSObject, IFBGraphPlace, IFBGraphObjectProtocol {
		static readonly IntPtr selCategoryHandle = Selector.GetHandle ("category");
		static readonly IntPtr selCountHandle = Selector.GetHandle ("count");
		static readonly IntPtr selKeyEnumeratorHandle = Selector.GetHandle ("keyEnumerator");
		static readonly IntPtr selLocationHandle = Selector.GetHandle ("location");
		static readonly IntPtr selNameHandle = Selector.GetHandle ("name");
		static readonly IntPtr selObjectForKey_Handle = Selector.GetHandle ("objectForKey:");
		static readonly IntPtr selObjectIDHandle = Selector.GetHandle ("objectID");
		static readonly IntPtr selRemoveObjectForKey_Handle = Selector.GetHandle ("removeObjectForKey:");
		static readonly IntPtr selSetCategory_Handle = Selector.GetHandle ("setCategory:");
		static readonly IntPtr selSetLocation_Handle = Selector.GetHandle ("setLocation:");
		static readonly IntPtr selSetName_Handle = Selector.GetHandle ("setName:");
		static readonly IntPtr selSetObjectForKey_Handle = Selector.GetHandle ("setObject:forKey:");
		static readonly IntPtr selSetObjectID_Handle = Selector.GetHandle ("setObjectID:");
		static readonly IntPtr class_ptr = Class.GetHandle ("FBGraphPlace");

		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}

		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBGraphPlace ()
			: base (NSObjectFlag.Empty)
		{
			// Direct native sends are used only when the concrete type lives in this binding
			// assembly. A managed subclass from another assembly sends init to the superclass
			// instead, so the subclass's native class is set up correctly.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding)
				InitializeHandle (Messaging.IntPtr_objc_msgSend (Handle, Selector.Init), "init");
			else
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.Init), "init");
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBGraphPlace (NSCoder coder)
			: base (NSObjectFlag.Empty)
		{
			// This type cannot be restored from an archive. The constructor is exported only so
			// the native side finds the selector, and it always throws.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBGraphPlace (NSObjectFlag t)
			: base (t)
		{
			// This flag must be set in every constructor, because each instance method relies on
			// it when it chooses how to message the native object.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBGraphPlace (IntPtr handle)
			: base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		public string GetCategory ()
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, selCategoryHandle));
		}

		/// <summary>
		/// The count is marshalled as a 32-bit unsigned value, whatever the native word size is.
		/// </summary>
		public uint GetCount ()
		{
			return Messaging.UInt32_objc_msgSend (Handle, selCountHandle);
		}

		public string GetId ()
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, selObjectIDHandle));
		}

		public NSEnumerator GetKeyEnumerator ()
		{
			return Runtime.GetNSObject<NSEnumerator> (Messaging.IntPtr_objc_msgSend (Handle, selKeyEnumeratorHandle));
		}

		public IFBGraphLocation GetLocation ()
		{
			// Passing false means the returned wrapper does not adopt a reference, so it retains
			// the object itself. A nil result yields null.
			return Runtime.GetINativeObject<IFBGraphLocation> (Messaging.IntPtr_objc_msgSend (Handle, selLocationHandle), false);
		}

		public string GetName ()
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (Handle, selNameHandle));
		}

		public NSObject ObjectForKey (string aKey)
		{
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			// The temporary native string is released right after the send in every setter and
			// lookup. If the send throws, this temporary string is not released.
			IntPtr aKey_ptr = NSString.CreateNative (aKey);
			NSObject result = Runtime.GetNSObject<NSObject> (Messaging.IntPtr_objc_msgSend_IntPtr (Handle, selObjectForKey_Handle, aKey_ptr));
			NSString.ReleaseNative (aKey_ptr);
			return result;
		}

		public void RemoveObjectForKey (string aKey)
		{
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			IntPtr aKey_ptr = NSString.CreateNative (aKey);
			// removeObjectForKey: returns nothing, so there is no result to wrap.
			Messaging.void_objc_msgSend_IntPtr (Handle, selRemoveObjectForKey_Handle, aKey_ptr);
			NSString.ReleaseNative (aKey_ptr);
		}

		public void SetCategory (string category)
		{
			if (category == null)
				throw new ArgumentNullException ("category");
			IntPtr category_ptr = NSString.CreateNative (category);
			Messaging.void_objc_msgSend_IntPtr (Handle, selSetCategory_Handle, category_ptr);
			NSString.ReleaseNative (category_ptr);
		}

		public void SetId (string id)
		{
			if (id == null)
				throw new ArgumentNullException ("id");
			IntPtr id_ptr = NSString.CreateNative (id);
			Messaging.void_objc_msgSend_IntPtr (Handle, selSetObjectID_Handle, id_ptr);
			NSString.ReleaseNative (id_ptr);
		}

		public void SetLocation (IFBGraphLocation location)
		{
			if (location == null)
				throw new ArgumentNullException ("location");
			// Only the handle crosses to native code. The native setter is responsible for keeping
			// the location alive after this call returns.
			Messaging.void_objc_msgSend_IntPtr (Handle, selSetLocation_Handle, location.Handle);
		}

		public void SetName (string name)
		{
			if (name == null)
				throw new ArgumentNullException ("name");
			IntPtr name_ptr = NSString.CreateNative (name);
			Messaging.void_objc_msgSend_IntPtr (Handle, selSetName_Handle, name_ptr);
			NSString.ReleaseNative (name_ptr);
		}

		public void SetObject (NSObject anObject, string aKey)
		{
			if (anObject == null)
				throw new ArgumentNullException ("anObject");
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			IntPtr aKey_ptr = NSString.CreateNative (aKey);
			// The native setter receives the object first and the key second, which matches the
			// order of setObject:forKey:.
			Messaging.void_objc_msgSend_IntPtr_IntPtr (Handle, selSetObjectForKey_Handle, anObject.Handle, aKey_ptr);
			NSString.ReleaseNative (aKey_ptr);
		}
	}

	/// <summary>
	/// These extension methods look up each selector by name on every call instead of caching it.
	/// They work on any IFBGraphUser, including the wrapper above.
	/// </summary>
	public static class FBGraphUser_Extensions {
		/// <summary>
		/// Gets the value of the Id property, the object's identifier (objectID).
		/// </summary>
		public static string GetId (this IFBGraphUser This)
		{
			// The identifier is read through the objectID selector, not id, on users as well as on
			// places.
			var ptr = Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("objectID"));
			return NSString.FromHandle (ptr);
		}

		/// <summary>
		/// Sets the Id property with the object's identifier (objectID).
		/// </summary>
		public static void SetId (this IFBGraphUser This, string id)
		{
			if (id == null)
				throw new ArgumentNullException ("id");
			IntPtr id_ptr = NSString.CreateNative (id);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setObjectID:"), id_ptr);
			NSString.ReleaseNative (id_ptr);
		}

		/// <summary>
		/// Gets the value of the Name property, the name of the user.
		/// </summary>
		public static string GetName (this IFBGraphUser This)
		{
			var ptr = Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("name"));
			return NSString.FromHandle (ptr);
		}

		/// <summary>
		/// Sets the Name property, the name of the user.
		/// </summary>
		public static void SetName (this IFBGraphUser This, string name)
		{
			if (name == null)
				throw new ArgumentNullException ("name");
			IntPtr name_ptr = NSString.CreateNative (name);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setName:"), name_ptr);
			NSString.ReleaseNative (name_ptr);
		}

		/// <summary>
		/// Gets the value of the FirstName property, the first name of the user.
		/// </summary>
		public static string GetFirstName (this IFBGraphUser This)
		{
			// The accessor selectors use underscore names, such as first_name and setFirst_name:,
			// so they match the native property names exactly.
			var ptr = Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("first_name"));
			return NSString.FromHandle (ptr);
		}

		/// <summary>
		/// Sets the FirstName property, the first name of the user.
		/// </summary>
		public static void SetFirstName (this IFBGraphUser This, string firstName)
		{
			if (firstName == null)
				throw new ArgumentNullException ("firstName");
			IntPtr firstName_ptr = NSString.CreateNative (firstName);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setFirst_name:"), firstName_ptr);
			NSString.ReleaseNative (firstName_ptr);
		}

		/// <summary>
		/// Gets the value of the MiddleName property, the middle name of the user.
		/// </summary>
		public static string GetMiddleName (this IFBGraphUser This)
		{
			var ptr = Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("middle_name"));
			return NSString.FromHandle (ptr);
		}

		/// <summary>
		/// Sets the MiddleName property, the middle name of the user.
		/// </summary>
		public static void SetMiddleName (this IFBGraphUser This, string middleName)
		{
			if (middleName == null)
				throw new ArgumentNullException ("middleName");
			IntPtr middleName_ptr = NSString.CreateNative (middleName);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setMiddle_name:"), middleName_ptr);
			NSString.ReleaseNative (middleName_ptr);
		}

		/// <summary>
		/// Gets the value of the LastName property, the last name of the user.
		/// </summary>
		public static string GetLastName (this IFBGraphUser This)
		{
			var ptr = Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("last_name"));
			return NSString.FromHandle (ptr);
		}

		/// <summary>
		/// Sets the LastName property, the last name of the user.
		/// </summary>
		public static void SetLastName (this IFBGraphUser This, string middleName)
		{
			// The last-name setter reports a null argument under the parameter's own name,
			// middleName.
			if (middleName == null)
				throw new ArgumentNullException ("middleName");
			IntPtr middleName_ptr = NSString.CreateNative (middleName);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setLast_name:"), middleName_ptr);
			NSString.ReleaseNative (middleName_ptr);
		}

		/// <summary>
		/// Gets the value of the Link property, the url of the profile for the user.
		/// </summary>
		public static string GetLink (this IFBGraphUser This)
		{
			var ptr = Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("link"));
			return NSString.FromHandle (ptr);
		}

		/// <summary>
		/// Sets the Link property, the url of the profile for the user.
		/// </summary>
		public static void SetLink (this IFBGraphUser This, string link)
		{
			if (link == null)
				throw new ArgumentNullException ("link");
			IntPtr link_ptr = NSString.CreateNative (link);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setLink:"), link_ptr);
			NSString.ReleaseNative (link_ptr);
		}

		/// <summary>
		/// Gets the value of the Username property, the username (alias) of the profile.
		/// </summary>
		public static string GetUsername (this IFBGraphUser This)
		{
			var ptr = Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("username"));
			return NSString.FromHandle (ptr);
		}

		/// <summary>
		/// Sets the Username property, the username (alias) of the profile.
		/// </summary>
		public static void SetUsername (this IFBGraphUser This, string username)
		{
			if (username == null)
				throw new ArgumentNullException ("username");
			IntPtr username_ptr = NSString.CreateNative (username);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setUsername:"), username_ptr);
			NSString.ReleaseNative (username_ptr);
		}

		/// <summary>
		/// Gets the value of the Birthday property, the birthday of the user.
		/// </summary>
		public static string GetBirthday (this IFBGraphUser This)
		{
			var ptr = Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("birthday"));
			return NSString.FromHandle (ptr);
		}

		/// <summary>
		/// Sets the Birthday property, the birthday of the user.
		/// </summary>
		public static void SetBirthday (this IFBGraphUser This, string birthday)
		{
			if (birthday == null)
				throw new ArgumentNullException ("birthday");
			IntPtr birthday_ptr = NSString.CreateNative (birthday);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setBirthday:"), birthday_ptr);
			NSString.ReleaseNative (birthday_ptr);
		}

		/// <summary>
		/// Gets the value of the Location property, the location of the user.
		/// </summary>
		public static IFBGraphPlace GetLocation (this IFBGraphUser This)
		{
			var ptr = Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("location"));
			// The location is returned as a place object wrapped without ownership, so a nil
			// result yields null.
			return Runtime.GetINativeObject<IFBGraphPlace> (ptr, false);
		}

		/// <summary>
		/// Sets the Location property, the location of the user.
		/// </summary>
		public static void SetLocation (this IFBGraphUser This, IFBGraphPlace location)
		{
			if (location == null)
				throw new ArgumentNullException ("location");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setLocation:"), location.Handle);
		}
	}

	/// <summary>
	/// Wraps a native object that conforms to the user protocol but has no managed class of its
	/// own. The wrapper holds exactly one reference on the native object for as long as it lives,
	/// and gives it back in Dispose or in the finalizer.
	/// </summary>
	internal sealed class FBGraphUserWrapper : IFBGraphUser {
		IntPtr handle;

		/// <summary>
		/// The setter exists so Dispose can clear the handle. Assigning a different pointer from
		/// outside bypasses the retain and release pairing.
		/// </summary>
		public IntPtr Handle {
			get { return handle; }
			set { handle = value; }
		}

		public FBGraphUserWrapper (IntPtr handle)
			: this (handle, false)
		{
		}

		/// <summary>
		/// The runtime may build this wrapper through reflection with the (handle, owns) signature,
		/// so the linker is asked to keep the constructor whenever the type is kept.
		/// </summary>
		[Preserve (Conditional=true)]
		public FBGraphUserWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;

			// When the caller does not pass ownership, the wrapper takes its own reference here.
			// This keeps the native object alive even after whoever handed over the pointer has
			// released theirs. When owns is true, the caller's reference is adopted and must not
			// be released by the caller.
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}
		/// <summary>
		/// This is the fallback for callers that never dispose the wrapper. It releases the same
		/// single reference that the constructor took or adopted.
		/// </summary>
		~FBGraphUserWrapper ()
		{
			Dispose ();
		}

		public void Dispose ()
		{
			// Zeroing the handle after the release makes Dispose idempotent. A later finalizer run
			// or a second Dispose call then sends no second release.
			if (Handle != IntPtr.Zero) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			// Once the reference has been released, the finalizer has nothing left to do, so it is
			// suppressed. This also runs when Dispose is reached from the finalizer itself.
			GC.SuppressFinalize (this);
		}
	}
}
