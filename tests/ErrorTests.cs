using System;
using MonoTouch.FacebookConnect;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Xunit;

public class ErrorTests {
	[Fact]
	public void ErrorKeysAreTheSymbolsAndUtilityChecksItsArgument ()
	{
		// The key's string is the name of the exported symbol.
		Assert.Equal ("FBErrorAppEventsReasonKey", FBError.AppEventsReasonKey.ToString ());

		var error = new NSError (new NSString ("com.facebook.sdk"), 2, "Log-in failed");
		Assert.False (FBErrorUtility.ShouldNotifyUser (error));
		// A null error is rejected with ArgumentNullException.
		Assert.Throws<ArgumentNullException> (() => FBErrorUtility.UserMessage (null));
	}

	// The SDK's NSError additions are read from the error itself.
	[Fact]
	public void ErrorAdditionsAreReadFromTheError ()
	{
		var error = new NSError (new NSString ("com.facebook.sdk"), 2, "Log-in failed");
		// Values stored under the native selector names stand for what the SDK's getters return.
		// The category is stored as its int value.
		NativeRuntime.Get (error.Handle).Values ["fberrorUserMessage"] = NSString.CreateNative ("Please log in again");
		NativeRuntime.Get (error.Handle).Values ["fberrorCategory"] = (int) FBErrorCategory.AuthenticationReopenSession;

		Assert.Equal ("Please log in again", error.FberrorUserMessage);
		Assert.Equal (FBErrorCategory.AuthenticationReopenSession, error.FberrorCategory);
	}
}
