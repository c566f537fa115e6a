/*
 * Beta feature flags are distinct powers of two, so they combine by bitwise OR: ShareDialog |
 * LikeButton is 5.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBBetaFeatures : uint {
		None = 0,
		ShareDialog = 1,
		OpenGraphShareDialog = 1 << 1,
		LikeButton = 1 << 2
	}

}
