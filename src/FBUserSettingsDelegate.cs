/*
 * Managed base for the native FBUserSettingsDelegate protocol. An app subclasses it and overrides
 * only the callbacks it handles. Each virtual method is exported under its native selector. These
 * cover the settings screen's login, logout and error events, plus the Done and Cancel button
 * presses from IFBViewControllerDelegate. Every base body throws
 * You_Should_Not_Call_base_In_This_Method, so an override must not call base.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
namespace MonoTouch.FacebookConnect
{
	[Model]
	[Protocol]
	[Register ("FBUserSettingsDelegate", true)]
	public class FBUserSettingsDelegate : NSObject, IFBUserSettingsDelegate, IFBViewControllerDelegate
	{
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public FBUserSettingsDelegate () : base (NSObjectFlag.Empty)
		{
			// True only for this exact binding type. An app subclass in another assembly gets
			// false, so init is sent to the superclass.
			IsDirectBinding = this.GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public FBUserSettingsDelegate (NSCoder coder) : base (NSObjectFlag.Empty) {
			// Creating this type from an NSCoder is not supported, so this overload always throws.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBUserSettingsDelegate (NSObjectFlag t) : base (t) {
			IsDirectBinding = this.GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBUserSettingsDelegate (System.IntPtr handle) : base (handle) {
			IsDirectBinding = this.GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		[Export ("facebookViewControllerCancelWasPressed:")]
		public virtual void CancelWasPressed (NSObject sender)
		{
			// There is no base behaviour to fall back on, so an override that calls base throws
			// this exception.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		[Export ("loginViewControllerDidLogUserIn:")]
		public virtual void DidLogUserIn (NSObject sender)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		[Export ("loginViewControllerDidLogUserOut:")]
		public virtual void DidLogUserOut (NSObject sender)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		[Export ("facebookViewControllerDoneWasPressed:")]
		public virtual void DoneWasPressed (NSObject sender)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		/// <summary>
		/// Receives both the sending controller and the NSError that it reported.
		/// </summary>
		[Export ("loginViewController:receivedError:")]
		public virtual void ReceivedError (NSObject sender, NSError error)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		[Export ("loginViewControllerWillAttemptToLogUserIn:")]
		public virtual void WillAttemptToLogUserIn (NSObject sender)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
		[Export ("loginViewControllerWillLogUserOut:")]
		public virtual void WillLogUserOut (NSObject sender)
		{
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}
}
