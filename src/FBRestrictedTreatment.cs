/*
 * Restricted treatment as a uint enum: No is 0 and Yes is 1.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBRestrictedTreatment : uint {
		No,
		Yes
	}

}
