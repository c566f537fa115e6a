/*
 * Checks that session and app link calls reach the native classes with their arguments. Both calls
 * return null here, so the checks read the recorded sends instead.
 */
using System.Linq;
using MonoTouch.FacebookConnect;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using Xunit;

public class SessionTests {
	[Fact]
	public void TestSessionSendsItsPermissionsAndKeepsItsSettings ()
	{
		var session = new FBTestSession { DisableReauthorize = true };
		Assert.True (session.DisableReauthorize);

		// The permissions go out as a native NSArray, so the recorded handle is turned back into
		// strings before comparing.
		Assert.Null (FBTestSession.SessionWithSharedUserWithPermissions (new [] { "email", "user_friends" }, "tag-1"));
		var send = NativeRuntime.Sends.Last (s => s.Selector == "sessionWithSharedUserWithPermissions:uniqueUserTag:");
		Assert.Equal (new [] { "email", "user_friends" }, NSArray.StringArrayFromHandle ((System.IntPtr) send.Arguments [0]));
	}

	[Fact]
	public void AppLinkResolverAsksTheNativeSide ()
	{
		var url = new NSUrl ("https://example.com/applink");
		var resolver = new FBAppLinkResolver ();

		Assert.Null (resolver.AppLinkFromUrl (url));
		Assert.Contains (NativeRuntime.Sends, s => s.Receiver == "FBAppLinkResolver" && s.Selector == "appLinkFromURLInBackground:" && (System.IntPtr) s.Arguments [0] == url.Handle);
	}
}
