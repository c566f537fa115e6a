/*
 * Three auxiliary positions with a uint base: Inline (0), Top (1) and Bottom (2).
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBLikeControlAuxiliaryPosition : uint {
		Inline,
		Top,
		Bottom
	}

}
