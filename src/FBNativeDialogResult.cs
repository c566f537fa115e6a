/*
 * Obsolete three-state dialog result numbered 0 to 2; FBShareDialogHandler still carries it.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	[Obsolete]
	public enum FBNativeDialogResult {
		Succeeded,
		Cancelled,
		Error
	}

}
