/*
 * Share dialog callback carrying the obsolete FBNativeDialogResult and an error.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBShareDialogHandler (FBNativeDialogResult result, NSError error);
}
