/*
 * Three horizontal alignments with a uint base: Left (0), Center (1) and Right (2).
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBLikeControlHorizontalAlignment : uint {
		Left,
		Center,
		Right
	}

}
