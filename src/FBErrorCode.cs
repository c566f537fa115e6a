/*
 * Error codes run without gaps from Invalid at 0 to PublishInstallResponse at 10. The explicit
 * values 11 to 15 continue that run, so each code has its own number.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBErrorCode {
		Invalid,
		OperationCancelled,
		LoginFailedOrCancelled,
		RequestConnectionApi,
		ProtocolMismatch,
		HTTPError,
		NonTextMimeTypeReturned,
		Dialog,
		AppEvents,
		SystemAPI,
		PublishInstallResponse,
		AppActivatedWhilePendingAppCall = 11,
		UntrustedURL = 12,
		MalformedURL = 13,
		SessionReconnectInProgess = 14,
		OperationDisallowedForRestrictedTreament = 15
	}
}
