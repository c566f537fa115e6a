/*
 * Supplies the event argument types raised by FBLoginView's events, and extension methods that
 * send each login view callback straight to any object implementing IFBLoginViewDelegate. It also
 * supplies a wrapper that holds a raw native pointer to such an object. The extensions check their
 * managed arguments for null and then send the matching selector to the target's handle. The
 * wrapper sends retain when it does not own the pointer and release once on disposal.
 */
namespace MonoTouch.FacebookConnect {
	using System;
	using System.ComponentModel;
	
	using MonoTouch.Foundation;
	using MonoTouch.ObjCRuntime;
	using MonoTouch.UIKit;
	using MonoTouch.CoreGraphics;
	using MonoTouch.CoreLocation;
	using MonoTouch.AddressBook;
	
	using MonoTouch.CoreAnimation;
	using MonoTouch.GLKit;
	
	/// <summary>
	/// Mutable holder for the NSError; the setter lets a handler replace it.
	/// </summary>
	public class FBLoginViewErrorEventArgs : EventArgs {
		public FBLoginViewErrorEventArgs (NSError error)
		{
			Error = error;
		}
		
		NSError error;
		public NSError Error {
			get { return error; }
			set { error = value; }
		}
	}
	
	/// <summary>
	/// Holds the fetched user as given; the setter allows replacement.
	/// </summary>
	public class FBLoginViewUserInfoEventArgs : EventArgs {
		public FBLoginViewUserInfoEventArgs (IFBGraphUser user)
		{
			User = user;
		}

		IFBGraphUser user;
		public IFBGraphUser User {
			get { return user; }
			set { user = value; }
		}
	}

	/// <summary>
	/// Each method throws on a null argument before messaging, looks up its selector on every call,
	/// and sends to the target's handle cast through INativeObject.
	/// </summary>
	public static class FBLoginViewDelegate_Extensions {
		
		
		// void loginViewShowingLoggedInUser (FBLoginView *loginView);
		public static void ShowingLoggedInUser (this IFBLoginViewDelegate This, FBLoginView loginView)
		{
			if (loginView == null)
				throw new ArgumentNullException ("loginView");
			Messaging.void_objc_msgSend_IntPtr (((INativeObject) This).Handle, Selector.GetHandle ("loginViewShowingLoggedInUser:"), loginView.Handle);
		}
		
		// void loginViewFetchedUserInfo (FBLoginView *loginView, IFBGraphUser *user);
		public static void FetchedUserInfo (this IFBLoginViewDelegate This, FBLoginView loginView, IFBGraphUser user)
		{
			if (loginView == null)
				throw new ArgumentNullException ("loginView");
			if (user == null)
				throw new ArgumentNullException ("user");
			// Both the view and the user go across as native pointers; the user must also
			// implement INativeObject for the cast to succeed.
			Messaging.void_objc_msgSend_IntPtr_IntPtr (((INativeObject) This).Handle, Selector.GetHandle ("loginViewFetchedUserInfo:user:"), loginView.Handle, ((INativeObject) user).Handle);
		}
		
		// void loginViewShowingLoggedOutUser (FBLoginView *loginView);
		public static void ShowingLoggedOutUser (this IFBLoginViewDelegate This, FBLoginView loginView)
		{
			if (loginView == null)
				throw new ArgumentNullException ("loginView");
			Messaging.void_objc_msgSend_IntPtr (((INativeObject) This).Handle, Selector.GetHandle ("loginViewShowingLoggedOutUser:"), loginView.Handle);
		}
		
		// void loginView : FBLoginView * handleError : NSError *error;
		public static void HandleError (this IFBLoginViewDelegate This, FBLoginView loginView, NSError error)
		{
			if (loginView == null)
				throw new ArgumentNullException ("loginView");
			if (error == null)
				throw new ArgumentNullException ("error");
			Messaging.void_objc_msgSend_IntPtr_IntPtr (((INativeObject) This).Handle, Selector.GetHandle ("loginView:handleError:"), loginView.Handle, error.Handle);
		}
	} /* class FBLoginViewDelegate_Extensions */
	
	/// <summary>
	/// Lets a bare native pointer be used where IFBLoginViewDelegate is expected.
	/// </summary>
	internal sealed class FBLoginViewDelegateWrapper : IFBLoginViewDelegate {
		IntPtr handle;
		public IntPtr Handle {
			get { return handle; }
			set { handle = value; }
		}
		
		public FBLoginViewDelegateWrapper (IntPtr handle)
			: this (handle, false)
		{
		}
		
		[Preserve (Conditional=true)]
		public FBLoginViewDelegateWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			// Without ownership, the wrapper sends retain to take its own reference, balanced by
			// the release in Dispose.
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}
		
		/// <summary>
		/// A wrapper that is never disposed still releases its reference when finalized.
		/// </summary>
		~FBLoginViewDelegateWrapper ()
		{
			Dispose ();
		}
		
		public void Dispose ()
		{
			if (Handle != IntPtr.Zero){
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				// Zeroing the handle makes later Dispose calls, including one from the finalizer,
				// send no second release.
				Handle = IntPtr.Zero;
			}
			GC.SuppressFinalize (this);
		}
		
	} /* class FBLoginViewDelegateWrapper */

	[Model]
	[Register ("FBLoginViewDelegate", true)]
	[Protocol]
	public class FBLoginViewDelegate : NSObject, IFBLoginViewDelegate {

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public FBLoginViewDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public FBLoginViewDelegate (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginViewDelegate (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLoginViewDelegate (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		#region Model
		[Export ("loginViewShowingLoggedInUser:")]
		public virtual void ShowingLoggedInUser (FBLoginView loginView)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("loginViewFetchedUserInfo:user:")]
		public virtual void FetchedUserInfo (FBLoginView loginView, IFBGraphUser user)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("loginViewShowingLoggedOutUser:")]
		public virtual void ShowingLoggedOutUser (FBLoginView loginView)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}

		[Export ("loginView:handleError:")]
		public virtual void HandleError (FBLoginView loginView, NSError error)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		#endregion
	}
}
