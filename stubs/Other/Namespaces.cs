// Stand-in for the host's types from frameworks that src/ only names in a using directive or
// passes through: placeholders and plain value types, nothing more.
namespace MonoTouch {
	static class Placeholder { }
}

namespace MonoTouch.AVFoundation {
	static class Placeholder { }
}

namespace MonoTouch.AddressBook {
	static class Placeholder { }
}

namespace MonoTouch.CoreAnimation {
	static class Placeholder { }
}

namespace MonoTouch.CoreGraphics {
	static class Placeholder { }
}

namespace MonoTouch.GLKit {
	static class Placeholder { }
}

namespace MonoTouch.Accounts {
	public enum ACAccountCredentialRenewResult { Renewed, Rejected, Failed }
}

namespace MonoTouch.CoreLocation {
	public struct CLLocationCoordinate2D {
		public double Latitude;
		public double Longitude;

		public CLLocationCoordinate2D (double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}
	}
}
