/*
 * Predicate over a place picker and a graph place that returns a bool.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate bool FBPlacePickerCondition (FBPlacePickerViewController placePicker, IFBGraphPlace place);
}
