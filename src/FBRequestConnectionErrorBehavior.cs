/*
 * Error behaviors are bit flags valued 0, 1, 2 and 4, so they combine: Retry | ReconnectSession is
 * 5.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBRequestConnectionErrorBehavior {
		None = 0,
		Retry = 1,
		AlertUser = 1 << 1,
		ReconnectSession = 1 << 2
	}
}
