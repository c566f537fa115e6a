/*
 * Native error codes fall into two bands: app call errors numbered 1 to 4, then share errors at
 * 100 and 102 to 104. No member has the value 101.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBNativeApplicationErrorCode {
		FBAppCallErrorUnknown = 1,
		FBAppCallErrorUnsupported,
		FBAppCallErrorUnknownMethod,
		FBAppCallErrorServiceBusy,
		FBShareErrorInvalidParam = 100,
		FBShareErrorServer = 102,
		FBShareErrorUnknown = 103,
		FBShareErrorDenied = 104
	}
}
