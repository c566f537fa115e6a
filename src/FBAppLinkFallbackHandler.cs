/*
 * Callback given an NSError; its bridge in NIDFBAppLinkFallbackHandler throws on a null error.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBAppLinkFallbackHandler (NSError error);
}
