/*
 * Lets code that holds any IFBUserSettingsDelegate, including a wrapper around a native object,
 * send the protocol's login messages directly to the underlying native object. Each method rejects
 * null arguments, casts the delegate to INativeObject to get its Handle, looks up the selector by
 * name on every call, and passes the argument handles.
 */
using System;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
namespace MonoTouch.FacebookConnect
{
	public static class FBUserSettingsDelegate_Extensions
	{
		public static void WillLogUserOut (this IFBUserSettingsDelegate This, NSObject sender)
		{
			if (sender == null)
				throw new ArgumentNullException ("sender");
			
			// The cast requires the implementer to also be an INativeObject; otherwise it throws
			// InvalidCastException.
			Messaging.void_objc_msgSend_IntPtr (((INativeObject)This).Handle, Selector.GetHandle ("loginViewControllerWillLogUserOut:"), sender == null ? IntPtr.Zero : sender.Handle);		
		}
		public static void DidLogUserOut (this IFBUserSettingsDelegate This, NSObject sender)
		{
			if (sender == null)
				throw new ArgumentNullException ("sender");
			
			Messaging.void_objc_msgSend_IntPtr (((INativeObject)This).Handle, Selector.GetHandle ("loginViewControllerDidLogUserOut:"), sender == null ? IntPtr.Zero : sender.Handle);		
		}
		public static void WillAttemptToLogUserIn (this IFBUserSettingsDelegate This, NSObject sender)
		{
			if (sender == null)
				throw new ArgumentNullException ("sender");
			
			Messaging.void_objc_msgSend_IntPtr (((INativeObject)This).Handle, Selector.GetHandle ("loginViewControllerWillAttemptToLogUserIn:"), sender == null ? IntPtr.Zero : sender.Handle);		
		}
		public static void DidLogUserIn (this IFBUserSettingsDelegate This, NSObject sender)
		{
			if (sender == null)
				throw new ArgumentNullException ("sender");
			
			Messaging.void_objc_msgSend_IntPtr (((INativeObject)This).Handle, Selector.GetHandle ("loginViewControllerDidLogUserIn:"), sender == null ? IntPtr.Zero : sender.Handle);		
		}
		/// <summary>
		/// The only method here that takes two arguments. Both sender and error must be non-null,
		/// and both handles go out in a single two-pointer message.
		/// </summary>
		public static void ReceivedError (this IFBUserSettingsDelegate This, NSObject sender, NSError error)
		{
			if (sender == null)
				throw new ArgumentNullException ("sender");
			if (error == null)
				throw new ArgumentNullException ("error");
			Messaging.void_objc_msgSend_IntPtr_IntPtr (((INativeObject)This).Handle, Selector.GetHandle ("loginViewController:receivedError:"), sender == null ? IntPtr.Zero : sender.Handle, error == null ? IntPtr.Zero : error.Handle);		
		}
	}
}
