/*
 * Six login types numbered 0 to 5, running from None to TestUser.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBSessionLoginType {
		None,
		SystemAccount,
		FacebookApplication,
		FacebookViaSafari,
		WebView,
		TestUser
	}
}
