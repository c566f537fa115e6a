/*
 * Sets FBSettings class properties and calls its class methods. It then checks the values read
 * back and the selectors recorded for the FBSettings class object.
 */
using MonoTouch.FacebookConnect;
using MonoTouch.ObjCRuntime;
using Xunit;

// The stand-in runtime, like the host's main thread, runs one message at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class SettingsTests {
	[Fact]
	public void SettingsRoundTripThroughTheClassObject ()
	{
		FBSettings.DefaultAppID = "1234567890";
		FBSettings.ClientToken = "token-abc";
		FBSettings.LimitEventAndDataUsage = true;

		Assert.Equal ("1234567890", FBSettings.DefaultAppID);
		Assert.Equal ("token-abc", FBSettings.ClientToken);
		Assert.True (FBSettings.LimitEventAndDataUsage);
		Assert.Contains (NativeRuntime.Sends, s => s.Receiver == "FBSettings" && s.Selector == "setDefaultAppID:");
	}

	[Fact]
	public void PlatformCompatibilityAndInstallPublishingReachTheClass ()
	{
		// The property setter sends enablePlatformCompatibility:, and its one argument is the
		// value that was set.
		FBSettings.IsPlatformCompatibilityEnabled = true;
		Assert.Contains (NativeRuntime.Sends, s => s.Receiver == "FBSettings" && s.Selector == "enablePlatformCompatibility:" && (bool) s.Arguments [0]);

		MonoTouch.Foundation.NSError error = null;
		// The handler receives its error before PublishInstall returns, so error is already set
		// for the assert below.
		FBSettings.PublishInstall ("1234567890", (response, e) => error = e);
		Assert.Contains ("publishInstall:withHandler:", error.LocalizedDescription);
	}
}
