/*
 * Callback receiving a graph object response and an error; its bridge accepts null for either one.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBInstallResponseDataHandler (IFBGraphObjectProtocol response, NSError error);
}
