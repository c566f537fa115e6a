/*
 * Five login behaviors numbered 0 to 4, running from WithFallbackToWebView to ForcingSafari.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBSessionLoginBehavior {
		WithFallbackToWebView,
		WithNoFallbackToWebView,
		ForcingWebView,
		UseSystemAccountIfPresent,
		ForcingSafari
	}
}
