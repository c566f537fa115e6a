using System;
using System.Threading.Tasks;
using MonoTouch.FacebookConnect;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Xunit;

// The stand-in calls each block once with an NSError, as the SDK does when Facebook can't be reached.
public class HandlerTests {
	[Fact]
	public void GraphRequestHandlerGetsTheError ()
	{
		NSError error = null;
		FBRequestConnection.GetFromGraphPath ("me/friends", (connection, result, e) => error = e);

		Assert.Equal ("com.facebook.sdk", error.Domain);
		Assert.Contains ("startWithGraphPath:completionHandler:", error.LocalizedDescription);
	}

	[Fact]
	public async Task RequestTaskFaultsWithTheError ()
	{
		var request = new FBRequest (null, "me");
		var ex = await Assert.ThrowsAsync<NSErrorException> (() => request.StartAsync ());
		Assert.Contains ("startWithCompletionHandler:", ex.Error.LocalizedDescription);
	}

	[Fact]
	public async Task RecipientCachePrefetchFaultsWithTheError ()
	{
		var ex = await Assert.ThrowsAsync<NSErrorException> (() => new FBFrictionlessRecipientCache ().PrefetchAndCacheAsync (null));
		Assert.Contains ("prefetchAndCacheForSession:completionHandler:", ex.Error.LocalizedDescription);
	}

	[Fact]
	public async Task LinkShareDialogHandlerGetsTheError ()
	{
		NSError error = null;
		FBDialogs.PresentShareDialog (new FBLinkShareParams (), null, (call, results, e) => error = e);
		Assert.Equal ("com.facebook.sdk", error.Domain);

		await Assert.ThrowsAsync<NSErrorException> (() => FBDialogs.PresentShareDialogAsync (new NSUrl ("https://example.com/"), "Example"));
	}

	// A native block handed to managed code: Create reads its invoke function, which runs the
	// managed handler that the block holds.
	[Fact]
	public unsafe void ShareDialogBlockReachesItsHandler ()
	{
		FBNativeDialogResult? got = null;
		NSError error = null;
		FBShareDialogHandler handler = (result, e) => { got = result; error = e; };
		var block = new BlockLiteral ();
		block.SetupBlock (Trampolines.SDFBShareDialogHandler.Handler, handler);

		Trampolines.NIDFBShareDialogHandler.Create ((IntPtr) (&block)) (FBNativeDialogResult.Cancelled, new NSError (new NSString ("com.facebook.sdk"), 3, "Cancelled"));
		block.CleanupBlock ();

		Assert.Equal (FBNativeDialogResult.Cancelled, got);
		Assert.Equal (3, error.Code);
	}
}
