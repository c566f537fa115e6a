/*
 * Binds two Objective-C protocols, a friend-picker delegate and a graph location, to C#, plus
 * event arguments that carry an NSError. The extension classes reach any object that implements
 * the interfaces by sending a selector directly to its Handle. The wrapper classes hold a raw
 * native pointer, retain it unless told they already own it, and release it once on Dispose or
 * finalization. FBFriendPickerDelegate is a model base class: user code subclasses it and
 * overrides the exported methods, and every base implementation throws.
 */
using System;
using System.ComponentModel;

using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.AddressBook;
using MonoTouch.FacebookConnect;

namespace MonoTouch.FacebookConnect
{
	//
	// Strongly typed EventArgs of FBFriendPickerErrorEventArgs
	//
	public class FBFriendPickerErrorEventArgs : System.EventArgs
	{
		/// <summary>
		/// Assigns through the Error property rather than the backing field, so both paths store
		/// the value the same way.
		/// </summary>
		public FBFriendPickerErrorEventArgs (NSError error)
		{
			Error = error;
		}
		
		NSError error;
		public NSError Error {
			get { return error;}
			set { error = value;}
		}
	}
}

namespace MonoTouch.FacebookConnect
{
	//
	// Extensions for FBFriendPickerDelegate
	//
	public static class FBFriendPickerDelegate_Extensions
	{
		/// <summary>
		/// Null is rejected before messaging because friendPicker.Handle is read to build the
		/// native call. The message goes to This.Handle whatever managed type implements the
		/// interface.
		/// </summary>
		public static void DataDidChange (this MonoTouch.FacebookConnect.IFBFriendPickerDelegate This, FBFriendPickerViewController friendPicker)
		{
			if (friendPicker == null)
				throw new ArgumentNullException ("friendPicker");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("friendPickerViewControllerDataDidChange:"), friendPicker.Handle);
		}
		
		public static void SelectionDidChange (this MonoTouch.FacebookConnect.IFBFriendPickerDelegate This, FBFriendPickerViewController friendPicker)
		{
			if (friendPicker == null)
				throw new ArgumentNullException ("friendPicker");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("friendPickerViewControllerSelectionDidChange:"), friendPicker.Handle);
		}
		
		/// <summary>
		/// The native delegate's answer is returned as is. Both arguments must be non-null because
		/// both handles are passed to the selector.
		/// </summary>
		public static bool ShouldIncludeUser (this MonoTouch.FacebookConnect.IFBFriendPickerDelegate This, FBFriendPickerViewController friendPicker, IFBGraphUser user)
		{
			if (friendPicker == null)
				throw new ArgumentNullException ("friendPicker");
			if (user == null)
				throw new ArgumentNullException ("user");
			return Messaging.bool_objc_msgSend_IntPtr_IntPtr (This.Handle, Selector.GetHandle ("friendPickerViewController:shouldIncludeUser:"), friendPicker.Handle, user.Handle);
		}
		
		/// <summary>
		/// Forwards the error to friendPickerViewController:handleError:. Unlike the event args
		/// constructor, a null error throws here.
		/// </summary>
		public static void HandleError (this MonoTouch.FacebookConnect.IFBFriendPickerDelegate This, FBFriendPickerViewController friendPicker, NSError error)
		{
			if (friendPicker == null)
				throw new ArgumentNullException ("friendPicker");
			if (error == null)
				throw new ArgumentNullException ("error");
			Messaging.void_objc_msgSend_IntPtr_IntPtr (This.Handle, Selector.GetHandle ("friendPickerViewController:handleError:"), friendPicker.Handle, error.Handle);
		}
		
	}
}

namespace MonoTouch.FacebookConnect
{
	//
	// Wrapper for IFBFriendPickerDelegate
	//
	internal sealed class FBFriendPickerDelegateWrapper : IFBFriendPickerDelegate
	{
		/// <summary>
		/// Raw native pointer; it is IntPtr.Zero after Dispose, which is how Dispose tells it has
		/// already released.
		/// </summary>
		IntPtr handle;

		public IntPtr Handle {
			get { return handle; }
			set { handle = value; }
		}
		
		/// <summary>
		/// Treats the handle as not owned, so the two-argument constructor sends retain to balance
		/// the release in Dispose.
		/// </summary>
		public FBFriendPickerDelegateWrapper (IntPtr handle) : this (handle, false)
		{
		}

		/// <summary>
		/// With owns true the caller hands over a reference it already holds, so no retain is sent.
		/// Either way exactly one release is owed later.
		/// </summary>
		[Preserve (Conditional=true)]
		public FBFriendPickerDelegateWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}

		/// <summary>
		/// Runs only if Dispose was never called, because Dispose suppresses finalization.
		/// </summary>
		~FBFriendPickerDelegateWrapper ()
		{
			Dispose ();
		}

		/// <summary>
		/// Sends release at most once, since the handle is zeroed after the first call. A second
		/// call only repeats SuppressFinalize.
		/// </summary>
		public void Dispose ()
		{
			if (Handle != IntPtr.Zero) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			GC.SuppressFinalize (this);
		}
	}
}

namespace MonoTouch.FacebookConnect
{
	/// <summary>
	/// Base class for managed delegate implementations registered under the Objective-C name
	/// FBFriendPickerDelegate.
	/// </summary>
	[Model]
	[Register ("FBFriendPickerDelegate", true)]
	[Protocol]
	public class FBFriendPickerDelegate : NSObject, IFBFriendPickerDelegate
	{
		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBFriendPickerDelegate () : base (NSObjectFlag.Empty)
		{
			// IsDirectBinding is true only when the runtime type lives in the binding assembly
			// itself. A subclass from another assembly takes the else branch and sends init
			// through objc_msgSendSuper on SuperHandle, so the message dispatches to the
			// superclass implementation.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		
		[Export ("initWithCoder:")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FBFriendPickerDelegate (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Always throws, so a native object cannot be created from an archive through this
			// type.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		
		/// <summary>
		/// Computes IsDirectBinding the same way as the default constructor but sends no init,
		/// leaving handle setup to the base constructor given the flag.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FBFriendPickerDelegate (NSObjectFlag t) : base (t)
		{
			 IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		/// <summary>
		/// Wraps an existing native object; no init is sent, only IsDirectBinding is computed.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FBFriendPickerDelegate (IntPtr handle) : base (handle)
		{
			 IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Each exported method throws if reached through base, so an override that calls base
		/// fails at run time.
		/// </summary>
		[Export ("facebookViewControllerCancelWasPressed:")]
		public virtual void CancelWasPressed (NSObject sender)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("friendPickerViewControllerDataDidChange:")]
		public virtual void DataDidChange (FBFriendPickerViewController friendPicker)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("facebookViewControllerDoneWasPressed:")]
		public virtual void DoneWasPressed (NSObject sender)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("friendPickerViewController:handleError:")]
		public virtual void HandleError (FBFriendPickerViewController friendPicker, NSError error)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("friendPickerViewControllerSelectionDidChange:")]
		public virtual void SelectionDidChange (FBFriendPickerViewController friendPicker)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		/// <summary>
		/// The base throws instead of returning a default, so an override must produce the bool
		/// itself.
		/// </summary>
		[Export ("friendPickerViewController:shouldIncludeUser:")]
		public virtual bool ShouldIncludeUser (FBFriendPickerViewController friendPicker, IFBGraphUser user)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}

namespace MonoTouch.FacebookConnect
{
	//
	// Extensions for FBGraphLocation
	//
	public static class FBGraphLocation_Extensions
	{
		/// <summary>
		/// Reads the property by selector and converts the returned NSString handle to a managed
		/// string.
		/// </summary>
		public static string GetStreet (this MonoTouch.FacebookConnect.IFBGraphLocation This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("street")));
		}
		
		/// <summary>
		/// Null throws. A temporary native NSString is made from the value, passed to setStreet:,
		/// then released right after the call, so this method keeps no reference to it. City,
		/// state, country and zip follow the same pattern.
		/// </summary>
		public static void SetStreet (this MonoTouch.FacebookConnect.IFBGraphLocation This, string street)
		{
			if (street == null)
				throw new ArgumentNullException ("street");
			var nsstreet = NSString.CreateNative (street);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setStreet:"), nsstreet);
			NSString.ReleaseNative (nsstreet);
		}
		
		public static string GetCity (this MonoTouch.FacebookConnect.IFBGraphLocation This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("city")));
		}
		
		public static void SetCity (this MonoTouch.FacebookConnect.IFBGraphLocation This, string city)
		{
			if (city == null)
				throw new ArgumentNullException ("city");
			var nscity = NSString.CreateNative (city);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setCity:"), nscity);
			NSString.ReleaseNative (nscity);
		}
		
		public static string GetState (this MonoTouch.FacebookConnect.IFBGraphLocation This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("state")));
		}
		
		public static void SetState (this MonoTouch.FacebookConnect.IFBGraphLocation This, string state)
		{
			if (state == null)
				throw new ArgumentNullException ("state");
			var nsstate = NSString.CreateNative (state);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setState:"), nsstate);
			NSString.ReleaseNative (nsstate);
		}
		
		public static string GetCountry (this MonoTouch.FacebookConnect.IFBGraphLocation This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("country")));
		}
		
		public static void SetCountry (this MonoTouch.FacebookConnect.IFBGraphLocation This, string country)
		{
			if (country == null)
				throw new ArgumentNullException ("country");
			var nscountry = NSString.CreateNative (country);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setCountry:"), nscountry);
			NSString.ReleaseNative (nscountry);
		}
		
		public static string GetZip (this MonoTouch.FacebookConnect.IFBGraphLocation This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("zip")));
		}
		
		public static void SetZip (this MonoTouch.FacebookConnect.IFBGraphLocation This, string zip)
		{
			if (zip == null)
				throw new ArgumentNullException ("zip");
			var nszip = NSString.CreateNative (zip);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setZip:"), nszip);
			NSString.ReleaseNative (nszip);
		}
		
		/// <summary>
		/// The returned handle is turned into a managed NSNumber through Runtime.GetNSObject,
		/// rather than a string conversion as for the text properties.
		/// </summary>
		public static NSNumber GetLatitude (this MonoTouch.FacebookConnect.IFBGraphLocation This)
		{
			return Runtime.GetNSObject<NSNumber> (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("latitude")));
		}
		
		/// <summary>
		/// No temporary is created: the caller's NSNumber already backs a native object, and its
		/// handle is sent as is.
		/// </summary>
		public static void SetLatitude (this MonoTouch.FacebookConnect.IFBGraphLocation This, NSNumber latitude)
		{
			if (latitude == null)
				throw new ArgumentNullException ("latitude");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setLatitude:"), latitude.Handle);
		}
		
		public static NSNumber GetLongitude (this MonoTouch.FacebookConnect.IFBGraphLocation This)
		{
			return Runtime.GetNSObject<NSNumber> (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("longitude")));
		}
		
		/// <summary>
		/// Same pattern as SetLatitude: null throws, otherwise the caller's handle goes to
		/// setLongitude:.
		/// </summary>
		public static void SetLongitude (this MonoTouch.FacebookConnect.IFBGraphLocation This, NSNumber longitude)
		{
			if (longitude == null)
				throw new ArgumentNullException ("longitude");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setLongitude:"), longitude.Handle);
		}
	}
}

namespace MonoTouch.FacebookConnect
{
	//
	// Wrapper for IFBGraphLocation
	//
	internal sealed class FBGraphLocationWrapper : IFBGraphLocation
	{
		/// <summary>
		/// Same ownership scheme as the friend-picker wrapper: zero means the handle has been
		/// released.
		/// </summary>
		IntPtr handle;

		public IntPtr Handle {
			get { return handle; }
			set { handle = value; }
		}
		
		/// <summary>
		/// Not owned by default, so the handle is retained.
		/// </summary>
		public FBGraphLocationWrapper (IntPtr handle) : this (handle, false)
		{
		}

		/// <summary>
		/// Owns true skips the retain, taking over a reference the caller already holds.
		/// </summary>
		[Preserve (Conditional=true)]
		public FBGraphLocationWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}

		/// <summary>
		/// Releases through Dispose if the wrapper was never disposed explicitly.
		/// </summary>
		~FBGraphLocationWrapper ()
		{
			Dispose ();
		}

		/// <summary>
		/// Releases once and zeroes the handle, then suppresses finalization so the finalizer does
		/// not repeat the work.
		/// </summary>
		public void Dispose ()
		{
			if (Handle != IntPtr.Zero) {
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			GC.SuppressFinalize (this);
		}
	}
}
