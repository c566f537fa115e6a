/*
 * Error categories numbered 0 to 6 from Invalid to UserCancelled, plus two negatives:
 * FacebookOther is -1 and BadRequest is -2.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBErrorCategory {
		Invalid,
		Retry,
		AuthenticationReopenSession,
		Permissions,
		Server,
		Throttling,
		UserCancelled,
		FacebookOther = -1,
		BadRequest = -2
	}

}
