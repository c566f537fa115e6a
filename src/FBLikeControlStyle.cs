/*
 * Three like control styles numbered 0 to 2 with a uint base.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBLikeControlStyle : uint {
		Standard,
		BoxCount,
		Button
	}

}
