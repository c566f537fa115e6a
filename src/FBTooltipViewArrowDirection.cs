/*
 * Two arrow directions for the tooltip view: Down (0) and Up (1).
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBTooltipViewArrowDirection : uint {
		Down,
		Up
	}

}
