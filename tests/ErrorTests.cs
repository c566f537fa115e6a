using System;
using MonoTouch.FacebookConnect;
using MonoTouch.Foundation;
using Xunit;

public class ErrorTests {
	[Fact]
	public void ErrorKeysAreTheSymbolsAndUtilityChecksItsArgument ()
	{
		Assert.Equal ("FBErrorAppEventsReasonKey", FBError.AppEventsReasonKey.ToString ());

		var error = new NSError (new NSString ("com.facebook.sdk"), 2, "Log-in failed");
		Assert.False (FBErrorUtility.ShouldNotifyUser (error));
		Assert.Throws<ArgumentNullException> (() => FBErrorUtility.UserMessage (null));
	}
}
