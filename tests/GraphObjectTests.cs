/*
 * Wraps a graph object as IFBGraphUser, then checks that the name reads back and that setName:
 * went to the native object.
 */
using MonoTouch.FacebookConnect;
using MonoTouch.ObjCRuntime;
using Xunit;

public class GraphObjectTests {
	[Fact]
	public void GraphUserNameRoundTrips ()
	{
		var user = Runtime.GetINativeObject<IFBGraphUser> (new FBGraphObject ().Handle, false);
		user.SetName ("Grace Hopper");

		Assert.Equal ("Grace Hopper", user.GetName ());
		Assert.Contains (NativeRuntime.Sends, s => s.Receiver == "FBGraphObject" && s.Selector == "setName:");
	}
}
