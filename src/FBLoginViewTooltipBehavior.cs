/*
 * Three tooltip behaviors with a uint base: Default (0), ForceDisplay (1) and Disable (2).
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBLoginViewTooltipBehavior : uint {
		Default,
		ForceDisplay,
		Disable
	}
}
