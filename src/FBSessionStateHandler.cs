/*
 * Session state callback with the session, its FBSessionState and an error.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBSessionStateHandler (FBSession session, FBSessionState status, NSError error);
}
