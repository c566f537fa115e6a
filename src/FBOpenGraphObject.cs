/*
 * Binds the native FBOpenGraphObject protocol to C# by sending Objective-C messages, chosen by
 * selector, to a native handle, and converting each reply with NSString.FromHandle or
 * Runtime.GetNSObject. Extension methods give every IFBOpenGraphObject the property getters and
 * setters, working only through its Handle. A small wrapper holds a raw handle and keeps a
 * matching retain and release on it. The FBOpenGraphObject class repeats the accessors using
 * cached selector handles, and adds dictionary-style members for count, key enumeration, lookup,
 * insert and removal. Setters reject null with ArgumentNullException before any native call is
 * made.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect
{
	/// <summary>
	/// Each method here looks up its selector with Selector.GetHandle on every call, instead of
	/// using cached handles as the class below does. Because they use only This.Handle, they work
	/// for the wrapper and the class alike.
	/// </summary>
	public static class FBOpenGraphObject_Extensions
	{
		public static string GetId (this IFBOpenGraphObject This)
		{
			return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("objectID")));
		}

		public static void SetId (this IFBOpenGraphObject This, string id)
		{
			if (id == null)
				throw new ArgumentNullException ("id");
			// The native string is created before the message is sent and released only after it
			// returns. So the receiver must retain or copy it if it needs the value later.
			var arg_id = NSString.CreateNative (id);
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setObjectID:"), arg_id);
			NSString.ReleaseNative (arg_id);
		}
		public static string GetAType (this IFBOpenGraphObject This)
		{
			return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("type")));
		}

		public static void SetAType (this IFBOpenGraphObject This, string aType)
		{
			if (aType == null)
				throw new ArgumentNullException ("aType");
			var arg_aType = NSString.CreateNative (aType);
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setType:"), arg_aType);
			NSString.ReleaseNative (arg_aType);
		}
		public static string GetTitle (this IFBOpenGraphObject This)
		{
			return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("title")));
		}

		public static void SetTitle (this IFBOpenGraphObject This, string title)
		{
			if (title == null)
				throw new ArgumentNullException ("title");
			var arg_title = NSString.CreateNative (title);
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setTitle:"), arg_title);
			NSString.ReleaseNative (arg_title);
		}
		public static NSObject GetImage (this IFBOpenGraphObject This)
		{
			// Runtime.GetNSObject turns the returned handle into a managed NSObject, so the caller
			// gets a managed object rather than a raw pointer.
			return Runtime.GetNSObject<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("image")));
		}

		public static void SetImage (this IFBOpenGraphObject This, NSObject image)
		{
			if (image == null)
				throw new ArgumentNullException ("image");
			// Object arguments pass their existing Handle straight through, so unlike string
			// setters there is no temporary native value to release.
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setImage:"), image.Handle);
		}
		public static NSObject GetUrl (this IFBOpenGraphObject This)
		{
			return Runtime.GetNSObject<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("url")));
		}

		public static void SetUrl (this IFBOpenGraphObject This, NSObject url)
		{
			if (url == null)
				throw new ArgumentNullException ("url");
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setUrl:"), url.Handle);
		}
		/// <summary>
		/// The selector is objectDescription, not NSObject's own description message, so this reads
		/// the protocol's property.
		/// </summary>
		public static NSObject GetDescription (this IFBOpenGraphObject This)
		{
			return Runtime.GetNSObject<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("objectDescription")));
		}

		public static void SetDescription (this IFBOpenGraphObject This, NSObject description)
		{
			if (description == null)
				throw new ArgumentNullException ("description");
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setObjectDescription:"), description.Handle);
		}
		public static FBGraphObject GetData (this IFBOpenGraphObject This)
		{
			// The reply is typed as FBGraphObject through the generic GetNSObject, matching what
			// SetData accepts.
			return Runtime.GetNSObject<FBGraphObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("data")));
		}

		public static void SetData (this IFBOpenGraphObject This, FBGraphObject data)
		{
			if (data == null)
				throw new ArgumentNullException ("data");
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setData:"), data.Handle);
		}
	}

	/// <summary>
	/// Holds a native object as a plain IntPtr, with no NSObject base. Ownership is tracked by hand
	/// through retain in the constructor and release in Dispose.
	/// </summary>
	sealed class FBOpenGraphObjectWrapper : IFBOpenGraphObject
	{
		IntPtr handle;
		public IntPtr Handle {
			get {
				return handle;
			}
			set {
				handle = value;
			}
		}
		/// <summary>
		/// Defaults owns to false, so this overload always retains the handle.
		/// </summary>
		public FBOpenGraphObjectWrapper (IntPtr handle) :
			this (handle, false)
		{
		}
		/// <summary>
		/// Preserve with Conditional = true asks the linker to keep this constructor whenever the
		/// type itself is kept.
		/// </summary>
		[Preserve (Conditional = true)]
		public FBOpenGraphObjectWrapper (IntPtr handle, bool owns)
		{
			this.Handle = handle;
			// A handle the caller does not own is retained here, so the single release in Dispose
			// leaves its count unchanged overall. For example, count 1 becomes 2 here and returns
			// to 1 on Dispose.
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}
		~FBOpenGraphObjectWrapper ()
		{
			// Covers the case where Dispose was never called: the retained handle is then released
			// when the object is collected.
			Dispose ();
		}

		public void Dispose ()
		{
			// Zeroing the handle after release makes a second Dispose call, including the
			// finalizer's, skip the release.
			if (Handle != IntPtr.Zero) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			// After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
			GC.SuppressFinalize (this);
		}
	}

	/// <summary>
	/// Register ties this managed type to the native class name FBOpenGraphObject. The static
	/// fields below cache the selector handles that the instance methods send.
	/// </summary>
	[Protocol]
	[Register ("FBOpenGraphObject", true)]
	public class FBOpenGraphObject : NSObject, IFBOpenGraphObject
	{
		static readonly IntPtr selCountHandle = Selector.GetHandle ("count");
		static readonly IntPtr selDataHandle = Selector.GetHandle ("data");
		static readonly IntPtr selImageHandle = Selector.GetHandle ("image");
		static readonly IntPtr selKeyEnumeratorHandle = Selector.GetHandle ("keyEnumerator");
		static readonly IntPtr selObjectDescriptionHandle = Selector.GetHandle ("objectDescription");
		static readonly IntPtr selObjectForKey_Handle = Selector.GetHandle ("objectForKey:");
		static readonly IntPtr selObjectIDHandle = Selector.GetHandle ("objectID");
		static readonly IntPtr selRemoveObjectForKey_Handle = Selector.GetHandle ("removeObjectForKey:");
		static readonly IntPtr selSetData_Handle = Selector.GetHandle ("setData:");
		static readonly IntPtr selSetImage_Handle = Selector.GetHandle ("setImage:");
		static readonly IntPtr selSetObjectForKey_Handle = Selector.GetHandle ("setObject:forKey:");
		static readonly IntPtr selSetObjectDescription_Handle = Selector.GetHandle ("setObjectDescription:");
		static readonly IntPtr selSetObjectID_Handle = Selector.GetHandle ("setObjectID:");
		static readonly IntPtr selSetTitle_Handle = Selector.GetHandle ("setTitle:");
		static readonly IntPtr selSetType_Handle = Selector.GetHandle ("setType:");
		static readonly IntPtr selSetUrl_Handle = Selector.GetHandle ("setUrl:");
		static readonly IntPtr selTitleHandle = Selector.GetHandle ("title");
		static readonly IntPtr selTypeHandle = Selector.GetHandle ("type");
		static readonly IntPtr selUrlHandle = Selector.GetHandle ("url");
		const string selCount = "count";
		const string selData = "data";
		const string selImage = "image";
		
		const string selKeyEnumerator = "keyEnumerator";
		const string selObjectDescription = "objectDescription";
		const string selObjectForKey_ = "objectForKey:";
		const string selObjectID = "objectID";
		const string selRemoveObjectForKey_ = "removeObjectForKey:";
		const string selSetData_ = "setData:";
		const string selSetImage_ = "setImage:";
		const string selSetObjectForKey_ = "setObject:forKey:";
		const string selSetObjectDescription_ = "setObjectDescription:";
		const string selSetObjectID_ = "setObjectID:";
		const string selSetTitle_ = "setTitle:";
		
		const string selSetType_ = "setType:";
		const string selSetUrl_ = "setUrl:";
		const string selTitle = "title";
		const string selType = "type";
		const string selUrl = "url";

		/// <summary>
		/// Looked up once. ClassHandle returns it so the NSObject base knows which native class
		/// this instance belongs to.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBOpenGraphObject");
		
		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}
		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBOpenGraphObject () : base (NSObjectFlag.Empty)
		{			
			// IsDirectBinding is true only when the runtime type lives in the binding assembly
			// itself. A subclass from another assembly gets false and sends init to the superclass
			// implementation through SuperHandle instead.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
				
			if (IsDirectBinding) {
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		
		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBOpenGraphObject (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Always throws, so instances cannot be built from an NSCoder.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBOpenGraphObject (NSObjectFlag t)  : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBOpenGraphObject (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		public string GetAType ()
		{
			return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selTypeHandle));
		}

		public uint GetCount ()
		{
			// The count is read as a 32-bit unsigned value through the UInt32 message variant.
			return global::MonoTouch.ObjCRuntime.Messaging.UInt32_objc_msgSend (this.Handle, selCountHandle);
		}

		public FBGraphObject GetData ()
		{
			return Runtime.GetNSObject<FBGraphObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selDataHandle));
		}

		public NSObject GetDescription ()
		{
			return Runtime.GetNSObject<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selObjectDescriptionHandle));
		}

		public string GetId ()
		{
			return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selObjectIDHandle));
		}

		public NSObject GetImage ()
		{
			return Runtime.GetNSObject<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selImageHandle));
		}

		public NSEnumerator GetKeyEnumerator ()
		{
			// Returns the native key enumerator wrapped as a managed NSEnumerator.
			return Runtime.GetNSObject<NSEnumerator> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selKeyEnumeratorHandle));
		}

		public string GetTitle ()
		{
			return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selTitleHandle));
		}

		public NSObject GetUrl ()
		{
			return Runtime.GetNSObject<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selUrlHandle));
		}

		public NSObject ObjectForKey (string aKey)
		{
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			// The key is converted to a temporary native string for the lookup.
			var arg_aKey = NSString.CreateNative (aKey);
			// The result is converted before the key string is released, so the key stays valid
			// for the whole lookup.
			var __ret = Runtime.GetNSObject<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, selObjectForKey_Handle, arg_aKey));
			NSString.ReleaseNative (arg_aKey);
			return __ret;
		}

		public void RemoveObjectForKey (string aKey)
		{
			// The null check comes before CreateNative, so a null key throws before any native
			// string is allocated.
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			var arg_aKey = NSString.CreateNative (aKey);
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selRemoveObjectForKey_Handle, arg_aKey);
			NSString.ReleaseNative (arg_aKey);
		}

		public void SetAType (string aType)
		{
			// Same pattern as the other string setters: check for null, create a temporary native
			// string, send the message, then release the string.
			if (aType == null)
				throw new ArgumentNullException ("aType");
			var arg_aType = NSString.CreateNative (aType);
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetType_Handle, arg_aType);
			NSString.ReleaseNative (arg_aType);
		}

		public void SetData (FBGraphObject data)
		{
			if (data == null)
				throw new ArgumentNullException ("data");
			// Same pattern as the other object setters: a null check, then the argument's own
			// Handle is passed without conversion.
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetData_Handle, data.Handle);
		}

		public void SetDescription (NSObject description)
		{
			if (description == null)
				throw new ArgumentNullException ("description");
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetObjectDescription_Handle, description.Handle);
		}

		public void SetId (string id)
		{
			if (id == null)
				throw new ArgumentNullException ("id");
			var arg_id = NSString.CreateNative (id);
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetObjectID_Handle, arg_id);
			NSString.ReleaseNative (arg_id);
		}

		public void SetImage (NSObject image)
		{
			if (image == null)
				throw new ArgumentNullException ("image");
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetImage_Handle, image.Handle);
		}

		public void SetObject (NSObject anObject, string aKey)
		{
			// Both arguments are checked before the native key is created, so a null value or key
			// throws with nothing allocated.
			if (anObject == null)
				throw new ArgumentNullException ("anObject");
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			var arg_aKey = NSString.CreateNative (aKey);
			// Argument order follows setObject:forKey:, with the value's handle first and the key
			// second.
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr_IntPtr (this.Handle, selSetObjectForKey_Handle, anObject.Handle, arg_aKey);
			NSString.ReleaseNative (arg_aKey);
		}

		public void SetTitle (string title)
		{
			if (title == null)
				throw new ArgumentNullException ("title");
			var arg_title = NSString.CreateNative (title);
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetTitle_Handle, arg_title);
			NSString.ReleaseNative (arg_title);
		}

		public void SetUrl (NSObject url)
		{
			// Like the other object setters, the url is passed as any NSObject handle with no type
			// check on the managed side.
			if (url == null)
				throw new ArgumentNullException ("url");
			global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetUrl_Handle, url.Handle);
		}
	}
}
