/*
 * Two profile picture cropping modes: Square (0) and Original (1).
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBProfilePictureCropping {
		Square,
		Original
	}

}
