/*
 * Callback given an Accounts credential renew result and an error; the result crosses to native
 * code as its enum value.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;
using MonoTouch.Accounts;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBSessionRenewSystemCredentialsHandler (ACAccountCredentialRenewResult result, NSError error);
}
