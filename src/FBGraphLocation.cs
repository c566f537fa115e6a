/*
 * Exposes the Objective-C FBGraphLocation class and the FBGraphObjectProtocol and FBGraphPlace
 * protocols to managed code by sending Objective-C messages on native handles. FBGraphLocation
 * caches each selector handle in a static field, while the extension classes look selectors up on
 * every call for any object implementing the matching interface. String arguments are copied into
 * a native NSString for the duration of one message send and released right after it. The two
 * wrapper classes hold a native handle for protocol objects, retaining it unless told they already
 * own it and releasing it once on Dispose or finalization.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect
{
	/// <summary>
	/// The true flag marks this managed class as a wrapper over an existing Objective-C class of
	/// the same name, not as a new native class.
	/// </summary>
	[Register("FBGraphLocation", true)]
	[Protocol]
	public class FBGraphLocation : NSObject, FacebookConnect.IFBGraphLocation
	{
		#region Constructors

		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBGraphLocation (IntPtr handle) : base(handle)
		{
			// IsDirectBinding is true only when the runtime type is this class's own assembly
			// type, so a subclass declared in another assembly gets false and is dispatched
			// through the superclass path.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Lets a derived class run NSObject construction without sending init, so it can choose
		/// its own native initializer.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBGraphLocation (NSObjectFlag t) : base(t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export("init")]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBGraphLocation () : base(NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			// For a subclass from another assembly, init must go through objc_msgSendSuper on
			// SuperHandle so the native superclass initializer runs on the subclass's instance.
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[ExportAttribute ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBGraphLocation (NSCoder coder) : base(NSObjectFlag.Empty)
		{
			// This constructor always throws, so decoding from an NSCoder is not supported for
			// this type.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		#endregion

		/// <summary>
		/// Returns the native class pointer that class_ptr looked up by name once, when the type
		/// was initialised.
		/// </summary>
		public override IntPtr ClassHandle { get { return class_ptr; } }

		private const string selCity = "city";
		/// <summary>
		/// Resolving the selector once here spares every GetCity call a lookup by name.
		/// </summary>
		private static readonly IntPtr selCityHandle = Selector.GetHandle(selCity);
		public string GetCity ()
		{
			return NSString.FromHandle(Messaging.IntPtr_objc_msgSend(Handle, selCityHandle));
		}

		/// <summary>
		/// selCountHandle is declared below this method, which is harmless because all static field
		/// initializers run before any instance member can be called.
		/// </summary>
		public uint GetCount ()
		{
			return Messaging.UInt32_objc_msgSend(Handle, selCountHandle);
		}
		private const string selCount = "count";
		private static readonly IntPtr selCountHandle = Selector.GetHandle(selCount);

		private const string selCountry = "country";
		private static readonly IntPtr selCountryHandle = Selector.GetHandle(selCountry);
		public string GetCountry ()
		{
			return NSString.FromHandle(Messaging.IntPtr_objc_msgSend(Handle, selCountryHandle));
		}

		private const string selKeyEnumerator = "keyEnumerator";
		private static readonly IntPtr selKeyEnumeratorHandle = Selector.GetHandle(selKeyEnumerator);
		public NSEnumerator GetKeyEnumerator ()
		{
			// Wraps the returned native enumerator in a managed NSEnumerator through the runtime's
			// object lookup.
			return Runtime.GetNSObject<NSEnumerator>(Messaging.IntPtr_objc_msgSend(Handle, selKeyEnumeratorHandle));
		}

		private const string selLatitude = "latitude";
		private static readonly IntPtr selLatitudeHandle = Selector.GetHandle(selLatitude);
		public NSNumber GetLatitude ()
		{
			// Latitude and longitude come back as boxed NSNumber objects rather than plain
			// doubles.
			return Runtime.GetNSObject<NSNumber>(Messaging.IntPtr_objc_msgSend(Handle, selLatitudeHandle));
		}

		private const string selLongitude = "longitude";
		private static readonly IntPtr selLongitudeHandle = Selector.GetHandle(selLongitude);
		public NSNumber GetLongitude ()
		{
			return Runtime.GetNSObject<NSNumber>(Messaging.IntPtr_objc_msgSend(Handle, selLongitudeHandle));
		}

		private const string selObjectForKey_ = "objectForKey:";
		private static readonly IntPtr selObjectForKey_Handle = Selector.GetHandle(selObjectForKey_);
		public NSObject ObjectForKey (string aKey)
		{
			// Null is rejected before any native string is created, so nothing needs releasing on
			// this path.
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			// The key is copied into a temporary native NSString that lives only for the
			// objectForKey: send.
			var nsaKey = NSString.CreateNative (aKey);
			var ret = Runtime.GetNSObject<NSObject>(Messaging.IntPtr_objc_msgSend_IntPtr(Handle, selObjectForKey_Handle, nsaKey));
			// The result has already been wrapped by this point, so releasing the temporary key
			// here cannot affect the returned object.
			NSString.ReleaseNative (nsaKey);
			return ret;
		}

		private const string selRemoveObjectForKey_ = "removeObjectForKey:";
		private static readonly IntPtr selRemoveObjectForKey_Handle = Selector.GetHandle(selRemoveObjectForKey_);
		public void RemoveObjectForKey (string aKey)
		{
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			var nsaKey = NSString.CreateNative (aKey);
			Messaging.void_objc_msgSend_IntPtr(Handle, selRemoveObjectForKey_Handle, nsaKey);
			NSString.ReleaseNative (nsaKey);
		}

		private const string selSetCity_ = "setCity:";
		private static readonly IntPtr selSetCity_Handle = Selector.GetHandle(selSetCity_);
		public void SetCity (string city)
		{
			if (city == null)
				throw new ArgumentNullException ("city");
			var nscity = NSString.CreateNative (city);
			Messaging.void_objc_msgSend_IntPtr(Handle, selSetCity_Handle, nscity);
			NSString.ReleaseNative (nscity);
		}

		private const string selSetCountry_ = "setCountry:";
		private static readonly IntPtr selSetCountry_Handle = Selector.GetHandle(selSetCountry_);
		public void SetCountry (string country)
		{
			if (country == null)
				throw new ArgumentNullException ("country");
			var nscountry = NSString.CreateNative (country);
			Messaging.void_objc_msgSend_IntPtr(Handle, selSetCountry_Handle, nscountry);
			NSString.ReleaseNative (nscountry);
		}

		private const string selSetLatitude_ = "setLatitude:";
		private static readonly IntPtr selSetLatitude_Handle = Selector.GetHandle(selSetLatitude_);
		public void SetLatitude (NSNumber latitude)
		{
			if (latitude == null)
				throw new ArgumentNullException ("latitude");
			// The NSNumber's existing handle is passed directly, so no temporary object has to be
			// created or released, unlike the string setters.
			Messaging.void_objc_msgSend_IntPtr(Handle, selSetLatitude_Handle, latitude.Handle);
		}

		private const string selSetLongitude_ = "setLongitude:";
		private static readonly IntPtr selSetLongitude_Handle = Selector.GetHandle(selSetLongitude_);
		public void SetLongitude (NSNumber longitude)
		{
			if (longitude == null)
				throw new ArgumentNullException ("longitude");
			Messaging.void_objc_msgSend_IntPtr(Handle, selSetLongitude_Handle, longitude.Handle);
		}

		/// <summary>
		/// Arguments follow setObject:forKey: order, value first and key second, and both must be
		/// non-null.
		/// </summary>
		public void SetObject (MonoTouch.Foundation.NSObject anObject, string aKey)
		{
			if (anObject == null)
				throw new ArgumentNullException ("anObject");
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			var nsaKey = NSString.CreateNative (aKey);
			// The value's handle goes first and the temporary key string second, matching the two
			// selector arguments in order.
			Messaging.void_objc_msgSend_IntPtr_IntPtr(Handle, selSetObjectForKey_Handle, anObject.Handle, nsaKey);
			NSString.ReleaseNative (nsaKey);
		}

		private const string selSetObjectForKey_ = "setObject:forKey:";
		private static readonly IntPtr selSetObjectForKey_Handle = Selector.GetHandle(selSetObjectForKey_);

		private const string selSetState_ = "setState:";
		private static readonly IntPtr selSetState_Handle = Selector.GetHandle(selSetState_);
		public void SetState (string state)
		{
			if (state == null)
				throw new ArgumentNullException ("state");
			var nsstate = NSString.CreateNative (state);
			Messaging.void_objc_msgSend_IntPtr(Handle, selSetState_Handle, nsstate);
			NSString.ReleaseNative (nsstate);
		}

		private const string selSetStreet_ = "setStreet:";
		private static readonly IntPtr selSetStreet_Handle = Selector.GetHandle(selSetStreet_);
		public void SetStreet (string street)
		{
			if (street == null)
				throw new ArgumentNullException ("street");
			var nsstreet = NSString.CreateNative (street);
			Messaging.void_objc_msgSend_IntPtr(Handle, selSetStreet_Handle, nsstreet);
			NSString.ReleaseNative (nsstreet);
		}

		private const string selSetZip_ = "setZip:";
		private static readonly IntPtr selSetZip_Handle = Selector.GetHandle(selSetZip_);
		public void SetZip (string zip)
		{
			if (zip == null)
				throw new ArgumentNullException ("zip");
			var nszip = NSString.CreateNative (zip);
			Messaging.void_objc_msgSend_IntPtr(Handle, selSetZip_Handle, nszip);
			NSString.ReleaseNative (nszip);
		}

		private const string selState = "state";
		private static readonly IntPtr selStateHandle = Selector.GetHandle(selState);
		public string GetState ()
		{
			return NSString.FromHandle(Messaging.IntPtr_objc_msgSend(Handle, selStateHandle));
		}

		private const string selStreet = "street";
		private static readonly IntPtr selStreetHandle = Selector.GetHandle(selStreet);
		public string GetStreet ()
		{
			return NSString.FromHandle(Messaging.IntPtr_objc_msgSend(Handle, selStreetHandle));
		}

		private const string selZip = "zip";
		private static readonly IntPtr selZipHandle = Selector.GetHandle(selZip);
		public string GetZip ()
		{
			return NSString.FromHandle(Messaging.IntPtr_objc_msgSend(Handle, selZipHandle));
		}
		
		/// <summary>
		/// Looked up by class name once, when the type initialises, and returned by ClassHandle for
		/// every instance.
		/// </summary>
		private static readonly IntPtr class_ptr = Class.GetHandle ("FBGraphLocation");
	}

	public static class FBGraphObjectProtocol_Extensions
	{

		/// <summary>
		/// Sends count to whatever native object the interface wraps, resolving the selector by
		/// name on each call instead of caching it.
		/// </summary>
		public static uint GetCount (this FacebookConnect.IFBGraphObjectProtocol This)
		{
			return Messaging.UInt32_objc_msgSend(This.Handle, Selector.GetHandle("count"));
		}

		public static MonoTouch.Foundation.NSObject ObjectForKey (this FacebookConnect.IFBGraphObjectProtocol This, string aKey)
		{
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			var nsaKey = NSString.CreateNative (aKey);
			// Same steps as the instance ObjectForKey: copy the key to a native string, send
			// objectForKey:, wrap the result, then release the key.
			var ret = Runtime.GetNSObject<MonoTouch.Foundation.NSObject>(Messaging.IntPtr_objc_msgSend_IntPtr(This.Handle, Selector.GetHandle("objectForKey:"), nsaKey));
			NSString.ReleaseNative (nsaKey);
			return ret;
		}

		public static NSEnumerator GetKeyEnumerator (this FacebookConnect.IFBGraphObjectProtocol This)
		{
			return Runtime.GetNSObject<NSEnumerator>(Messaging.IntPtr_objc_msgSend(This.Handle, Selector.GetHandle("keyEnumerator")));
		}

		public static void RemoveObjectForKey (this FacebookConnect.IFBGraphObjectProtocol This, string aKey)
		{
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			var nsaKey = NSString.CreateNative (aKey);
			Messaging.void_objc_msgSend_IntPtr(This.Handle, Selector.GetHandle("removeObjectForKey:"), nsaKey);
			NSString.ReleaseNative (nsaKey);
		}

		public static void SetObject (this FacebookConnect.IFBGraphObjectProtocol This, MonoTouch.Foundation.NSObject anObject, string aKey)
		{
			if (anObject == null)
				throw new ArgumentNullException ("anObject");
			if (aKey == null)
				throw new ArgumentNullException ("aKey");
			var nsaKey = NSString.CreateNative (aKey);
			// Sends setObject:forKey: with the value handle first and the temporary key string
			// second.
			Messaging.void_objc_msgSend_IntPtr_IntPtr(This.Handle, Selector.GetHandle("setObject:forKey:"), anObject.Handle, nsaKey);
			NSString.ReleaseNative (nsaKey);
		}
	}

	// @protocol FBGraphObjectProtocol
	internal sealed class FBGraphObjectProtocolWrapper : MonoTouch.ObjCRuntime.INativeObject, IFBGraphObjectProtocol, IDisposable
	{
		/// <summary>
		/// Raw pointer to the native protocol object; Dispose sets it to IntPtr.Zero after
		/// releasing it.
		/// </summary>
		public IntPtr Handle { get; set; }

		/// <summary>
		/// The one-argument form assumes the caller does not own the handle, so the wrapper retains
		/// it.
		/// </summary>
		public FBGraphObjectProtocolWrapper (IntPtr handle) : this (handle, false)
		{
		}

		/// <summary>
		/// Conditional preservation keeps this constructor through linking whenever the wrapper
		/// type itself is kept.
		/// </summary>
		[Preserve (Conditional=true)]
		public FBGraphObjectProtocolWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			// With owns false the wrapper sends retain to take its own reference; with owns true
			// it adopts the caller's reference without retaining, and in both cases Dispose
			// releases exactly once.
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}

		~FBGraphObjectProtocolWrapper ()
		{
			// The finalizer reuses Dispose, so a wrapper that was never disposed still releases
			// its native reference.
			Dispose ();
		}

		public void Dispose ()
		{
			// Zeroing Handle after release makes repeated Dispose calls, or the finalizer after
			// Dispose, skip a second release.
			if (Handle != IntPtr.Zero) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			// Once the handle is released there is nothing left for the finalizer to do, so it is
			// suppressed.
			GC.SuppressFinalize (this);
		}
	}

	public static class FBGraphPlace_Extensions {

		public static string GetId (this FacebookConnect.IFBGraphPlace This)
		{
			// The managed Id maps to the native objectID selector, and the setter below uses
			// setObjectID:.
			return NSString.FromHandle(Messaging.IntPtr_objc_msgSend(This.Handle, Selector.GetHandle("objectID")));
		}

		public static void SetId (this FacebookConnect.IFBGraphPlace This, string id)
		{
			if (id == null)
				throw new ArgumentNullException ("id");
			// The id is held as a temporary native string only while setObjectID: is sent.
			var nsid = NSString.CreateNative (id);
			Messaging.void_objc_msgSend_IntPtr(This.Handle, Selector.GetHandle("setObjectID:"), nsid);
			NSString.ReleaseNative (nsid);
		}

		public static string GetName (this FacebookConnect.IFBGraphPlace This)
		{
			return NSString.FromHandle(Messaging.IntPtr_objc_msgSend(This.Handle, Selector.GetHandle("name")));
		}

		public static void SetName (this FacebookConnect.IFBGraphPlace This, string name)
		{
			if (name == null)
				throw new ArgumentNullException ("name");
			var nsname = NSString.CreateNative (name);
			Messaging.void_objc_msgSend_IntPtr(This.Handle, Selector.GetHandle("setName:"), nsname);
			NSString.ReleaseNative (nsname);
		}

		public static string GetCategory (this FacebookConnect.IFBGraphPlace This)
		{
			return NSString.FromHandle(Messaging.IntPtr_objc_msgSend(This.Handle, Selector.GetHandle("category")));
		}

		public static void SetCategory (this FacebookConnect.IFBGraphPlace This, string category)
		{
			if (category == null)
				throw new ArgumentNullException ("category");
			var nscategory = NSString.CreateNative (category);
			Messaging.void_objc_msgSend_IntPtr(This.Handle, Selector.GetHandle("setCategory:"), nscategory);
			NSString.ReleaseNative (nscategory);
		}

		public static IFBGraphLocation GetLocation (this FacebookConnect.IFBGraphPlace This)
		{
			// A getter's result is not owned by the caller under Cocoa memory rules, so false is
			// passed as the ownership flag when wrapping the returned location.
			return Runtime.GetINativeObject<IFBGraphLocation> (Messaging.IntPtr_objc_msgSend(This.Handle, Selector.GetHandle ("location")), false);
		}

		public static void SetLocation (this FacebookConnect.IFBGraphPlace This, IFBGraphLocation location)
		{
			if (location == null)
				throw new ArgumentNullException ("location");
			// The location's own handle is passed directly, so no temporary object is created or
			// released here.
			Messaging.void_objc_msgSend_IntPtr(This.Handle, Selector.GetHandle("setLocation:"), location.Handle);
		}
	}
	
	// @protocol FBGraphPlace<FBGraphObjectProtocol>
	internal sealed class FBGraphPlaceWrapper : MonoTouch.ObjCRuntime.INativeObject, IFBGraphPlace, IDisposable
	{
		public IntPtr Handle { get; set; }

		/// <summary>
		/// Defaults to not owning the handle, so the native place object is retained by this
		/// wrapper.
		/// </summary>
		public FBGraphPlaceWrapper (IntPtr handle) : this (handle, false)
		{
		}

		[Preserve (Conditional=true)]
		public FBGraphPlaceWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			// Same ownership rule as FBGraphObjectProtocolWrapper: retain only when the handle is
			// not already owned.
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}

		~FBGraphPlaceWrapper ()
		{
			Dispose ();
		}

		public void Dispose ()
		{
			// Releases once and zeroes Handle so the finalizer and later Dispose calls do nothing.
			if (Handle != IntPtr.Zero) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			GC.SuppressFinalize (this);
		}
	}
}
