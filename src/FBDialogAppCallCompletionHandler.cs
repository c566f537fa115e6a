/*
 * Completion callback with the call, a results dictionary and an error; only call is required when
 * bridged.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBDialogAppCallCompletionHandler (FBAppCall call, NSDictionary results, NSError error);
}
