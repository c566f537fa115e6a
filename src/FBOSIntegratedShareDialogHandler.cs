/*
 * Callback and result enum for an integrated share dialog. Succeeded, Cancelled and Error are 0 to
 * 2 and cross to native code as those integers.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBOSIntegratedShareDialogHandler (FBOSIntegratedShareDialogResult result, NSError error);

	public enum FBOSIntegratedShareDialogResult {
		Succeeded,
		Cancelled,
		Error
	}
}
