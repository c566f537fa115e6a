/*
 * Each test fetches the native delegate object a view holds and sends it a delegate selector
 * directly, as the SDK would. It then checks that the managed event or delegate override saw the
 * call and its arguments.
 */
using System;
using MonoTouch.FacebookConnect;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Xunit;

// The native side calls a view's delegate; these sends play its part.
public class DelegateTests {
	/// <summary>
	/// Reads the native delegate pointer with a raw send, so the tests reach whatever object the
	/// binding installed rather than a managed reference.
	/// </summary>
	static IntPtr DelegateOf (NSObject view) => Messaging.IntPtr_objc_msgSend (view.Handle, Selector.GetHandle ("delegate"));

	[Fact]
	public void FriendPickerSelectionReachesTheEvent ()
	{
		var picker = new FBFriendPickerViewController ();
		object sender = null;
		// Subscribing installs the view's own delegate, which DelegateOf then finds and the send
		// below reaches.
		picker.SelectionDidChange += (s, e) => sender = s;

		Messaging.void_objc_msgSend_IntPtr (DelegateOf (picker), Selector.GetHandle ("friendPickerViewControllerSelectionDidChange:"), picker.Handle);

		Assert.Same (picker, sender);
	}

	[Fact]
	public void LoginViewUserInfoReachesTheEvent ()
	{
		var view = new FBLoginView ();
		IFBGraphUser user = null;
		view.FetchedUserInfo += (s, e) => user = e.User;
		// The user is a graph object whose name is set through the protocol. The event argument
		// wraps the same handle, so GetName reads "Ada" back.
		var native = Runtime.GetINativeObject<IFBGraphUser> (new FBGraphObject ().Handle, false);
		native.SetName ("Ada");

		Messaging.void_objc_msgSend_IntPtr_IntPtr (DelegateOf (view), Selector.GetHandle ("loginViewFetchedUserInfo:user:"), view.Handle, native.Handle);

		Assert.Equal ("Ada", user.GetName ());
	}

	class TooltipDelegate : FBLoginTooltipViewDelegate {
		/// <summary>
		/// Answers the opposite of appIsEligible: sending true must give false, and false must give
		/// true. That shows the reply is the delegate's answer, not the argument echoed back.
		/// </summary>
		public override bool ShouldAppear (FBLoginTooltipView view, bool appIsEligible) => !appIsEligible;
	}

	[Fact]
	public void LoginTooltipAsksItsDelegate ()
	{
		var tooltip = new FBLoginTooltipView { Delegate = new TooltipDelegate () };

		Assert.False (Messaging.bool_objc_msgSend_IntPtr_bool (DelegateOf (tooltip), Selector.GetHandle ("loginTooltipView:shouldAppear:"), tooltip.Handle, true));
		Assert.True (Messaging.bool_objc_msgSend_IntPtr_bool (DelegateOf (tooltip), Selector.GetHandle ("loginTooltipView:shouldAppear:"), tooltip.Handle, false));
	}
}
