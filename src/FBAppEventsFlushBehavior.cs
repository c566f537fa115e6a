/*
 * Two app event flush modes: Auto (0) and ExplicitOnly (1).
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBAppEventsFlushBehavior {
		Auto,
		ExplicitOnly
	}

}
