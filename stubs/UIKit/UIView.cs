// Stand-in for the host's UIKit types: plain objects of the stand-in runtime with the members src/ calls.
using System;
using MonoTouch.Foundation;

namespace MonoTouch.UIKit {
	/// <summary>
	/// In this stub UIView derives straight from NSObject, and UIViewController does too; in UIKit
	/// both derive from UIResponder.
	/// </summary>
	[Register ("UIView", true)]
	public class UIView : NSObject {
		public UIView () { }
		public UIView (NSObjectFlag t) : base (t) { }
		public UIView (IntPtr handle) : base (handle) { }
	}

	[Register ("UIControl", true)]
	public class UIControl : UIView {
		public UIControl () { }
		public UIControl (NSObjectFlag t) : base (t) { }
		public UIControl (IntPtr handle) : base (handle) { }
	}

	[Register ("UIViewController", true)]
	public class UIViewController : NSObject {
		public UIViewController () { }
		public UIViewController (NSObjectFlag t) : base (t) { }
		public UIViewController (IntPtr handle) : base (handle) { }
	}

	[Register ("UIImage", true)]
	public class UIImage : NSObject {
		public UIImage (IntPtr handle) : base (handle) { }
	}

	[Register ("UIColor", true)]
	public class UIColor : NSObject {
		public UIColor (IntPtr handle) : base (handle) { }
	}

	[Register ("UITableView", true)]
	public class UITableView : UIView {
		public UITableView (IntPtr handle) : base (handle) { }
	}

	[Register ("UIBarButtonItem", true)]
	public class UIBarButtonItem : NSObject {
		public UIBarButtonItem (IntPtr handle) : base (handle) { }
	}

	[Register ("UIActivityIndicatorView", true)]
	public class UIActivityIndicatorView : UIView {
		public UIActivityIndicatorView (IntPtr handle) : base (handle) { }
	}
}
