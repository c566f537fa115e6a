/*
 * Four request states numbered 0 to 3, from Ready to Error.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBRequestState {
		Ready,
		Loading,
		Complete,
		Error
	}

}
