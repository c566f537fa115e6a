/*
 * Callback that receives an FBAppCall; NIDFBAppCallHandler.Create returns one bound to a native
 * block.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBAppCallHandler (FBAppCall call);
}
