// Stand-in for the host's UIKit views: plain objects of the stand-in runtime with the members src/ calls.
using System;
using MonoTouch.Foundation;

namespace MonoTouch.UIKit {
	[Register ("UIView", true)]
	public class UIView : NSObject {
		public UIView () { }
		public UIView (NSObjectFlag t) : base (t) { }
		public UIView (IntPtr handle) : base (handle) { }
	}
}
