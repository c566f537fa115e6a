/*
 * Checks that each completion handler passed to a bound method becomes a block the native side
 * calls, and that the error it receives names the selector that carried it. This holds for both
 * the callback and the Task forms. The last tests go the other way: they put a managed handler in
 * a block, call it back through the generated wrapper, and check which arguments arrive.
 */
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
		// The handler has already run when GetFromGraphPath returns, since nothing is awaited, so
		// error is set by the time of the asserts.
		FBRequestConnection.GetFromGraphPath ("me/friends", (connection, result, e) => error = e);

		Assert.Equal ("com.facebook.sdk", error.Domain);
		// The description carries the selector that was sent, which is how each test tells which
		// native method received the block.
		Assert.Contains ("startWithGraphPath:completionHandler:", error.LocalizedDescription);
	}

	[Fact]
	public void BatchedRequestsKeepTheirMethodAndReachTheirHandlers ()
	{
		var connection = new FBRequestConnection (30.0);
		var errors = new System.Collections.Generic.List<NSError> ();
		// HTTPMethod is set after construction to replace the GET passed in; the first assert
		// checks that DELETE is what reads back.
		var request = new FBRequest (null, "me", null, "GET") { HTTPMethod = "DELETE" };
		// The batch entry name goes out as the third argument; the second request is added without
		// one.
		connection.AddRequest (request, (c, result, e) => errors.Add (e), "first");
		connection.AddRequest (new FBRequest (null, "me/friends"), (c, result, e) => errors.Add (e));
		connection.Start ();

		Assert.Equal ("DELETE", request.HTTPMethod);
		// There is one error per added request, and the first names the selector that carried its
		// block.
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
		// Arguments[1] is the animated flag, which is true, while the handler reports donePressed
		// as false. This shows the two booleans are kept apart.
		new FBViewController ().PresentModally (new FBFriendPickerViewController (), true, (sender, donePressed) => done = donePressed);

		Assert.False (done);
		Assert.True ((bool) NativeRuntime.Sends.Last (s => s.Selector == "presentModallyFromViewController:animated:handler:").Arguments [1]);
	}

	[Fact]
	public async Task RequestTaskFaultsWithTheError ()
	{
		var request = new FBRequest (null, "me");
		// StartAsync is the Task form of the block: the NSError the block receives faults the task
		// with an NSErrorException that carries that error.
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

		// The overload that takes a URL and a name faults its task in the same way the callback
		// form reports its error.
		await Assert.ThrowsAsync<NSErrorException> (() => FBDialogs.PresentShareDialogAsync (new NSUrl ("https://example.com/"), "Example"));
	}

	// A native block handed to managed code: Create reads its invoke function, which runs the
	// managed handler that the block holds.
	[Fact]
	public void ShareDialogBlockReachesItsHandler ()
	{
		FBNativeDialogResult? got = null;
		NSError error = null;
		FBShareDialogHandler handler = (result, e) => { got = result; error = e; };
		// The SD type's Handler is the static trampoline the native side would invoke, and the
		// managed handler is stored in the block. Create turns the block back into a delegate that
		// calls through that trampoline.
		ThroughBlock (Trampolines.SDFBShareDialogHandler.Handler, handler,
			b => Trampolines.NIDFBShareDialogHandler.Create (b) (FBNativeDialogResult.Cancelled, new NSError (new NSString ("com.facebook.sdk"), 3, "Cancelled")));

		Assert.Equal (FBNativeDialogResult.Cancelled, got);
		Assert.Equal (3, error.Code);
	}

	// A native block handed to managed code, called through its wrapper while it is live.
	static unsafe void ThroughBlock (Delegate trampoline, Delegate handler, Action<IntPtr> call)
	{
		// The block lives in this stack frame, so its address is only valid inside the call.
		// CleanupBlock then releases what SetupBlock set up.
		var block = new BlockLiteral ();
		block.SetupBlock (trampoline, handler);
		call ((IntPtr) (&block));
		block.CleanupBlock ();
	}

	// A success has no error and a failure may have no result: each wrapper sends a missing
	// optional argument to its block as nil.
	[Fact]
	public void BlockWrappersPassMissingOptionalArgumentsAsNil ()
	{
		var got = new System.Collections.Generic.List<string> ();
		var session = new FBSession ();
		// Each call passes only the required arguments and null for the rest. The string records
		// whether those arrive as null, so a wrapper that turned nil into an object would print
		// False.
		ThroughBlock (Trampolines.SDFBRequestHandler.Handler, new FBRequestHandler ((c, r, e) => got.Add ("request " + (c != null && r == null && e == null))),
			b => Trampolines.NIDFBRequestHandler.Create (b) (new FBRequestConnection (), null, null));
		ThroughBlock (Trampolines.SDFBSessionStateHandler.Handler, new FBSessionStateHandler ((s, status, e) => got.Add ("state " + status + " " + (e == null))),
			b => Trampolines.NIDFBSessionStateHandler.Create (b) (session, FBSessionState.Open, null));
		ThroughBlock (Trampolines.SDFBSessionReauthorizeResultHandler.Handler, new FBSessionReauthorizeResultHandler ((s, e) => got.Add ("reauthorize " + (e == null))),
			b => Trampolines.NIDFBSessionReauthorizeResultHandler.Create (b) (session, null));
		ThroughBlock (Trampolines.SDFBSessionRequestPermissionResultHandler.Handler, new FBSessionRequestPermissionResultHandler ((s, e) => got.Add ("permission " + (e == null))),
			b => Trampolines.NIDFBSessionRequestPermissionResultHandler.Create (b) (session, null));
		ThroughBlock (Trampolines.SDFBSessionRenewSystemCredentialsHandler.Handler, new FBSessionRenewSystemCredentialsHandler ((r, e) => got.Add ("renew " + r + " " + (e == null))),
			b => Trampolines.NIDFBSessionRenewSystemCredentialsHandler.Create (b) (MonoTouch.Accounts.ACAccountCredentialRenewResult.Renewed, null));
		ThroughBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, new FBDialogAppCallCompletionHandler ((c, r, e) => got.Add ("dialog " + (c != null && r == null && e == null))),
			b => Trampolines.NIDFBDialogAppCallCompletionHandler.Create (b) (new FBAppCall (), null, null));
		ThroughBlock (Trampolines.SDFBShareDialogHandler.Handler, new FBShareDialogHandler ((r, e) => got.Add ("share " + r + " " + (e == null))),
			b => Trampolines.NIDFBShareDialogHandler.Create (b) (FBNativeDialogResult.Succeeded, null));
		ThroughBlock (Trampolines.SDFBOSIntegratedShareDialogHandler.Handler, new FBOSIntegratedShareDialogHandler ((r, e) => got.Add ("os share " + r + " " + (e == null))),
			b => Trampolines.NIDFBOSIntegratedShareDialogHandler.Create (b) (FBOSIntegratedShareDialogResult.Succeeded, null));
		ThroughBlock (Trampolines.SDFBWebDialogHandler.Handler, new FBWebDialogHandler ((r, url, e) => got.Add ("web " + r + " " + (url == null && e == null))),
			b => Trampolines.NIDFBWebDialogHandler.Create (b) (FBWebDialogResult.NotCompleted, null, null));
		ThroughBlock (Trampolines.SDFBInstallResponseDataHandler.Handler, new FBInstallResponseDataHandler ((r, e) => got.Add ("install " + (r == null && e == null))),
			b => Trampolines.NIDFBInstallResponseDataHandler.Create (b) (null, null));

		// The order matches the ThroughBlock calls above, because each one runs its handler before
		// returning.
		Assert.Equal (new [] { "request True", "state Open True", "reauthorize True", "permission True", "renew Renewed True",
			"dialog True", "share Succeeded True", "os share Succeeded True", "web NotCompleted True", "install True" }, got);
	}
}
