/*
 * Drives the picker, settings and plain view controllers by sending delegate selectors straight to
 * their native delegate objects. It then checks the selection event, the include condition and the
 * delegate overrides. Two more tests cover a subclass declared here and what subscribing to an
 * event does to a delegate set earlier.
 */
using System;
using MonoTouch.FacebookConnect;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Xunit;

// The native side calls a controller's delegate; these sends play its part.
public class ViewControllerTests {
	static IntPtr DelegateOf (NSObject controller) => Messaging.IntPtr_objc_msgSend (controller.Handle, Selector.GetHandle ("delegate"));

	/// <summary>
	/// Builds a place in managed code and names it through the protocol setter, so the include
	/// condition can read the name back.
	/// </summary>
	static IFBGraphPlace Place (string name)
	{
		var place = new FBGraphPlace ();
		place.SetName (name);
		return place;
	}

	/// <summary>
	/// Plays the native picker asking its delegate whether to include a place; the result is the
	/// delegate's answer.
	/// </summary>
	static bool AskShouldInclude (FBPlacePickerViewController picker, IFBGraphPlace place) =>
		Messaging.bool_objc_msgSend_IntPtr_IntPtr (DelegateOf (picker), Selector.GetHandle ("placePickerViewController:shouldIncludePlace:"), picker.Handle, place.Handle);

	[Fact]
	public void PlacePickerConditionFiltersPlaces ()
	{
		var picker = new FBPlacePickerViewController ();
		object changed = null;
		picker.SelectionDidChange += (s, e) => changed = s;
		// Before ShouldIncludeUser is set, the answer is true, even for a place the later
		// condition rejects.
		Assert.True (AskShouldInclude (picker, Place ("Closed Cafe")));

		// The condition is set after subscribing to the event. Both keep working: the selection
		// event still fires and the condition now filters.
		picker.ShouldIncludeUser = (p, place) => place.GetName () != "Closed Cafe";
		Messaging.void_objc_msgSend_IntPtr (DelegateOf (picker), Selector.GetHandle ("placePickerViewControllerSelectionDidChange:"), picker.Handle);

		Assert.Same (picker, changed);
		Assert.False (AskShouldInclude (picker, Place ("Closed Cafe")));
		Assert.True (AskShouldInclude (picker, Place ("Open Bakery")));
	}

	[Fact]
	public void ProfilePictureViewRoundTrips ()
	{
		var view = new FBProfilePictureView { ProfileID = "4", PictureCropping = FBProfilePictureCropping.Original };

		Assert.Equal ("4", view.ProfileID);
		Assert.Equal (FBProfilePictureCropping.Original, view.PictureCropping);
	}

	class SettingsDelegate : FBUserSettingsDelegate {
		public NSError Error;
		public override void ReceivedError (NSObject sender, NSError error) => Error = error;
	}

	[Fact]
	public void UserSettingsDelegateGetsTheError ()
	{
		var settings = new FBUserSettingsViewController { DefaultAudience = FBSessionDefaultAudience.Friends };
		var del = new SettingsDelegate ();
		// Set through WeakDelegate rather than Delegate; the error send below still reaches the
		// override.
		settings.WeakDelegate = del;
		var error = new NSError (new NSString ("com.facebook.sdk"), 5, "Log-in failed");

		// The selector sent is the login view's, delivered to the settings controller's delegate.
		Messaging.void_objc_msgSend_IntPtr_IntPtr (DelegateOf (settings), Selector.GetHandle ("loginViewController:receivedError:"), settings.Handle, error.Handle);

		Assert.Equal (FBSessionDefaultAudience.Friends, settings.DefaultAudience);
		Assert.Equal ("Log-in failed", del.Error.LocalizedDescription);
	}

	class DoneDelegate : FBViewControllerDelegate {
		public NSObject Sender;
		public override void DoneWasPressed (NSObject sender) => Sender = sender;
	}

	[Fact]
	public void ViewControllerDoneReachesTheDelegate ()
	{
		var controller = new FBViewController ();
		controller.Delegate = new DoneDelegate ();

		Messaging.void_objc_msgSend_IntPtr (DelegateOf (controller), Selector.GetHandle ("facebookViewControllerDoneWasPressed:"), controller.Handle);

		// The pattern gives null if Delegate no longer returns the DoneDelegate, which would fail
		// the assert.
		Assert.Same (controller, controller.Delegate is DoneDelegate d ? d.Sender : null);
	}

	class MyPictureView : FBProfilePictureView { }

	// A subclass from another assembly is not a direct binding: its sends go to the superclass.
	[Fact]
	public void SubclassSendsThroughItsSuperclass ()
	{
		var view = new MyPictureView { ProfileID = "42" };

		Assert.Equal ("42", view.ProfileID);
	}

	class ShowingDelegate : FBLoginViewDelegate {
		public override void ShowingLoggedInUser (FBLoginView loginView) { }
	}

	// Subscribing to an event puts the view's own delegate in place of one set before.
	[Fact]
	public void LoginViewEventReplacesTheDelegate ()
	{
		var view = new FBLoginView { Delegate = new ShowingDelegate () };
		Assert.IsType<ShowingDelegate> (view.Delegate);

		view.ShowingLoggedOutUser += (s, e) => { };

		Assert.IsNotType<ShowingDelegate> (view.Delegate);
	}
}
