/*
 * Two friend display orders, by first name (0) or last name (1).
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public enum FBFriendDisplayOrdering {
		ByFirstName,
		ByLastName
	}

}
