using System;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	// The protocol interfaces of the SDK. Their members are optional on the native side, so each
	// interface is empty: callers reach the members through the matching _Extensions class, and
	// a native object without a managed class of its own is wrapped by the matching Wrapper.

	// @protocol FBGraphObject <NSObject>
	[Protocol (Name = "FBGraphObject", WrapperType = typeof (FBGraphObjectProtocolWrapper))]
	public interface IFBGraphObjectProtocol : INativeObject, IDisposable {
	}

	// @protocol FBGraphUser <FBGraphObject>
	[Protocol (Name = "FBGraphUser", WrapperType = typeof (FBGraphUserWrapper))]
	public interface IFBGraphUser : IFBGraphObjectProtocol {
	}

	// @protocol FBGraphPlace <FBGraphObject>
	[Protocol (Name = "FBGraphPlace", WrapperType = typeof (FBGraphPlaceWrapper))]
	public interface IFBGraphPlace : IFBGraphObjectProtocol {
	}

	// @protocol FBGraphLocation <FBGraphObject>
	[Protocol (Name = "FBGraphLocation", WrapperType = typeof (FBGraphLocationWrapper))]
	public interface IFBGraphLocation : IFBGraphObjectProtocol {
	}

	// @protocol FBOpenGraphObject <FBGraphObject>
	[Protocol (Name = "FBOpenGraphObject", WrapperType = typeof (FBOpenGraphObjectWrapper))]
	public interface IFBOpenGraphObject : IFBGraphObjectProtocol {
	}

	// @protocol FBOpenGraphAction <FBGraphObject>
	[Protocol (Name = "FBOpenGraphAction", WrapperType = typeof (FBOpenGraphActionWrapper))]
	public interface IFBOpenGraphAction : IFBGraphObjectProtocol {
	}

	// @protocol FBViewControllerDelegate <NSObject>
	[Protocol (Name = "FBViewControllerDelegate", WrapperType = typeof (FBViewControllerDelegateWrapper))]
	public interface IFBViewControllerDelegate : INativeObject, IDisposable {
	}

	// @protocol FBFriendPickerDelegate <FBViewControllerDelegate>
	[Protocol (Name = "FBFriendPickerDelegate", WrapperType = typeof (FBFriendPickerDelegateWrapper))]
	public interface IFBFriendPickerDelegate : IFBViewControllerDelegate {
	}

	// @protocol FBPlacePickerDelegate <FBViewControllerDelegate>
	[Protocol (Name = "FBPlacePickerDelegate", WrapperType = typeof (FBPlacePickerDelegateWrapper))]
	public interface IFBPlacePickerDelegate : IFBViewControllerDelegate {
	}

	// @protocol FBUserSettingsDelegate <FBViewControllerDelegate>
	[Protocol (Name = "FBUserSettingsDelegate", WrapperType = typeof (FBUserSettingsDelegateWrapper))]
	public interface IFBUserSettingsDelegate : IFBViewControllerDelegate {
	}

	// @protocol FBLoginViewDelegate <NSObject>
	[Protocol (Name = "FBLoginViewDelegate", WrapperType = typeof (FBLoginViewDelegateWrapper))]
	public interface IFBLoginViewDelegate : INativeObject, IDisposable {
	}

	// @protocol FBLoginTooltipViewDelegate <NSObject>
	[Protocol (Name = "FBLoginTooltipViewDelegate", WrapperType = typeof (FBLoginTooltipViewDelegateWrapper))]
	public interface IFBLoginTooltipViewDelegate : INativeObject, IDisposable {
	}
}
