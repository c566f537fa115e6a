/*
 * Request callback with the connection, a result object and an error; connection is required when
 * bridged.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	public delegate void FBRequestHandler (FBRequestConnection connection, NSObject result, NSError error);
}
