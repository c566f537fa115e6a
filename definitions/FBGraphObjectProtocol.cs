using MonoTouch.Foundation;

namespace MonoTouch.FacebookConnect {
	// The FBGraphObject protocol, as the FBOpenGraphAction definition inherits it.
	[Protocol (Name = "FBGraphObject")]
	interface FBGraphObjectProtocol {
	}
}
