using System;
using System.Linq;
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
	public void BatchedRequestsKeepTheirMethodAndReachTheirHandlers ()
	{
		var connection = new FBRequestConnection (30.0);
		var errors = new System.Collections.Generic.List<NSError> ();
		var request = new FBRequest (null, "me", null, "GET") { HTTPMethod = "DELETE" };
		connection.AddRequest (request, (c, result, e) => errors.Add (e), "first");
		connection.AddRequest (new FBRequest (null, "me/friends"), (c, result, e) => errors.Add (e));
		connection.Start ();

		Assert.Equal ("DELETE", request.HTTPMethod);
		Assert.Equal (2, errors.Count);
		Assert.Contains ("addRequest:completionHandler:batchEntryName:", errors [0].LocalizedDescription);
		var send = NativeRuntime.Sends.Last (s => s.Selector == "addRequest:completionHandler:batchEntryName:");
		Assert.Equal ("FBRequestConnection", send.Receiver);
		Assert.EndsWith (", block, \"first\")", send.ToString ());
	}

	[Fact]
	public void ModalPresentationHandlerIsCalled ()
	{
		bool? done = null;
		new FBViewController ().PresentModally (new FBFriendPickerViewController (), true, (sender, donePressed) => done = donePressed);

		Assert.False (done);
		Assert.True ((bool) NativeRuntime.Sends.Last (s => s.Selector == "presentModallyFromViewController:animated:handler:").Arguments [1]);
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
