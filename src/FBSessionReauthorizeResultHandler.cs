/*
 * Callback for a reauthorize result, given the session and an error.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBSessionReauthorizeResultHandler (FBSession session, NSError error);
}
