/*
 * Calls bound class methods, properties and protocol members, then checks one of two things: that
 * a value set reads back through its getter, or that NativeRuntime.Sends recorded the expected
 * receiver, selector and first argument.
 */
using System;
using System.Linq;
using MonoTouch.FacebookConnect;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Xunit;

// The classes and protocol members that the six API definitions describe.
public class DefinitionTests {
	[Fact]
	public void AppCallHandleOpenURLReachesTheNativeSide ()
	{
		var url = new NSUrl ("fb1234567890://authorize#access_token=abc");

		// The false result is only what comes back here. The check that matters is the recorded
		// send, whose first argument is the URL's native handle, not the managed object.
		Assert.False (FBAppCall.HandleOpenURL (url, "com.apple.mobilesafari"));
		var send = NativeRuntime.Sends.Last (s => s.Selector == "handleOpenURL:sourceApplication:");
		Assert.Equal ("FBAppCall", send.Receiver);
		Assert.Equal (url.Handle, send.Arguments [0]);
	}

	[Fact]
	public void LikeControlObjectAndStyleRoundTrip ()
	{
		var like = new FBLikeControl { ObjectId = "https://example.com/page", LikeControlStyle = FBLikeControlStyle.BoxCount };

		Assert.Equal ("https://example.com/page", like.ObjectId);
		Assert.Equal (FBLikeControlStyle.BoxCount, like.LikeControlStyle);
	}

	[Fact]
	public void InsightsPurchaseIsLogged ()
	{
#pragma warning disable CS0618
		// LogPurchase is marked obsolete, so the warning is turned off around this one call only.
		FBInsights.LogPurchase (4.99, "USD");
#pragma warning restore CS0618

		var send = NativeRuntime.Sends.Last (s => s.Selector == "logPurchase:currency:");
		Assert.Equal ("FBInsights", send.Receiver);
		Assert.Equal (4.99, send.Arguments [0]);
	}

	[Fact]
	public void OpenGraphActionTypeAndMessageRoundTrip ()
	{
		// A plain FBGraphObject's handle is wrapped as the action protocol. The false argument
		// means the wrapper does not take ownership of that handle.
		var action = Runtime.GetINativeObject<IFBOpenGraphAction> (new FBGraphObject ().Handle, false);
		action.SetMessage ("Finished a book");
		// The params object keeps the action it was given, so the message set above is read back
		// through it.
		var actionParams = new FBOpenGraphActionParams (action, "books.reads", "book");

		Assert.Equal ("books.reads", actionParams.ActionType);
		Assert.Equal ("Finished a book", actionParams.Action.GetMessage ());
	}
}
