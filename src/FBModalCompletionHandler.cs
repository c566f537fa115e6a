/*
 * Completion callback taking the FBViewController sender and a flag telling whether done was
 * pressed.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBModalCompletionHandler (FBViewController sender, bool donePressed);
}
