/*
 * Two tooltip color styles: FriendlyBlue (0) and NeutralGray (1).
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBTooltipColorStyle : uint {
		FriendlyBlue,
		NeutralGray
	}
}
