/*
 * Predicate over a friend picker and a graph user that returns a bool.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate bool FBFriendPickerCondition (FBFriendPickerViewController friendPicker, IFBGraphUser user);
}
