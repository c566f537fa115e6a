/*
 * Both Open values set bit 9 (512) and both Closed values set bit 8 (256), while the created
 * states are 0 to 2. For example, Open is (1 << 9) | 1 = 513.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBSessionState
	{
		Created = 0,
		CreatedTokenLoaded,
		CreatedOpening,
		Open = (1 << 9) | 1,
		OpenTokenExtended = (1 << 9) | 2,
		ClosedLoginFailed = (1 << 8) | 1,
		Closed = (1 << 8) | 2
	}
}
