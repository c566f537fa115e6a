/*
 * Web dialog callback plus its result enum, Completed (0) or NotCompleted (1). The bridge accepts
 * a null URL and a null error.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBWebDialogHandler (FBWebDialogResult result, NSUrl resultUrl, NSError error);

	public enum FBWebDialogResult {
		Completed,
		NotCompleted
	}
}
