/*
 * Exposes fourteen native string constants, each an app event name exported by the linked native
 * code, as static NSString properties. Every getter follows the same path: on first read it asks
 * Dlfcn.GetStringConstant to resolve the named symbol through the main executable's handle, stores
 * the result in its matching private static field, and returns that cached object on later reads.
 * The properties share no state with one another, so they can be read in any order and none needs
 * a setup call first.
 */
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.CoreGraphics;
using MonoTouch.UIKit;


namespace MonoTouch.FacebookConnect
{
	/// <summary>
	/// Constants wrapper class for the headers/FBAppEvents.h constants.
	/// </summary>
	public static class FBAppEventName
	{
		/// <summary>
		/// Per-constant caches, one for each property below; each starts null and is filled by its
		/// own getter on first read.
		/// </summary>
		static NSString _AchievedLevel;
		static NSString _ActivatedApp;
		static NSString _AddedPaymentInfo;
		static NSString _AddedToCart;
		static NSString _AddedToWishlist;
		static NSString _CompletedRegistration;
		static NSString _CompletedTutorial;
		static NSString _InitiatedCheckout;
		static NSString _NameRated;
		static NSString _Purchased;
		static NSString _Searched;
		static NSString _SpentCredits;
		static NSString _UnlockedAchievement;
		static NSString _ViewedContent;

		/// <summary>
		/// The 'FBAppEventNameAchievedLevel' constant.
		/// </summary>
		[Field ("FBAppEventNameAchievedLevel", "__Internal")]
		public static NSString AchievedLevel {
			get {
				// The null test doubles as the "not yet loaded" flag; if the lookup itself yields
				// null, the field stays null and the next read simply repeats the lookup.
				if (_AchievedLevel == null) {
					// "__Internal" names the app's own statically linked image, so the symbol must
					// be linked into the executable rather than come from a separately loaded
					// library.
					_AchievedLevel = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameAchievedLevel");
				}
				// Later reads return this same instance without another native lookup.
				return _AchievedLevel;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameActivatedApp' constant.
		/// </summary>
		[Field ("FBAppEventNameActivatedApp", "__Internal")]
		public static NSString ActivatedApp {
			get {
				if (_ActivatedApp == null) {
					// Same lazy pattern as AchievedLevel: resolve the symbol once, cache it,
					// return the cached object.
					_ActivatedApp = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameActivatedApp");
				}
				return _ActivatedApp;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameAddedPaymentInfo' constant.
		/// </summary>
		[Field ("FBAppEventNameAddedPaymentInfo", "__Internal")]
		public static NSString AddedPaymentInfo {
			get {
				if (_AddedPaymentInfo == null) {
					// The symbol string passed here must match the one in the Field attribute
					// above, or the property resolves a different constant from the one its
					// attribute declares.
					_AddedPaymentInfo = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameAddedPaymentInfo");
				}
				return _AddedPaymentInfo;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameAddedToCart' constant.
		/// </summary>
		[Field ("FBAppEventNameAddedToCart", "__Internal")]
		public static NSString AddedToCart {
			get {
				if (_AddedToCart == null) {
					_AddedToCart = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameAddedToCart");
				}
				return _AddedToCart;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameAddedToWishlist' constant.
		/// </summary>
		[Field ("FBAppEventNameAddedToWishlist", "__Internal")]
		public static NSString AddedToWishlist {
			get {
				if (_AddedToWishlist == null) {
					_AddedToWishlist = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameAddedToWishlist");
				}
				return _AddedToWishlist;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameCompletedRegistration' constant.
		/// </summary>
		[Field ("FBAppEventNameCompletedRegistration", "__Internal")]
		public static NSString CompletedRegistration {
			get {
				if (_CompletedRegistration == null) {
					_CompletedRegistration = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameCompletedRegistration");
				}
				return _CompletedRegistration;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameCompletedTutorial' constant.
		/// </summary>
		[Field ("FBAppEventNameCompletedTutorial", "__Internal")]
		public static NSString CompletedTutorial {
			get {
				if (_CompletedTutorial == null) {
					_CompletedTutorial = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameCompletedTutorial");
				}
				return _CompletedTutorial;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameInitiatedCheckout' constant.
		/// </summary>
		[Field ("FBAppEventNameInitiatedCheckout", "__Internal")]
		public static NSString InitiatedCheckout {
			get {
				if (_InitiatedCheckout == null) {
					_InitiatedCheckout = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameInitiatedCheckout");
				}
				return _InitiatedCheckout;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameRated' constant.
		/// </summary>
		[Field ("FBAppEventNameRated", "__Internal")]
		public static NSString NameRated {
			get {
				if (_NameRated == null) {
					// The symbol looked up here is "FBAppEventNameRated", so the exported name and
					// the property name differ; keep the lookup string and the Field attribute in
					// step when editing.
					_NameRated = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameRated");
				}
				return _NameRated;
			}
		}

		/// <summary>
		/// The 'FBAppEventNamePurchased' constant.
		/// </summary>
		[Field ("FBAppEventNamePurchased", "__Internal")]
		public static NSString Purchased {
			get {
				if (_Purchased == null) {
					_Purchased = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNamePurchased");
				}
				return _Purchased;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameSearched' constant.
		/// </summary>
		[Field ("FBAppEventNameSearched", "__Internal")]
		public static NSString Searched {
			get {
				if (_Searched == null) {
					// A null result from this lookup is returned to the caller as is, so callers
					// that pass the value on should be ready for null.
					_Searched = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameSearched");
				}
				return _Searched;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameSpentCredits' constant.
		/// </summary>
		[Field ("FBAppEventNameSpentCredits", "__Internal")]
		public static NSString SpentCredits {
			get {
				if (_SpentCredits == null) {
					_SpentCredits = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameSpentCredits");
				}
				return _SpentCredits;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameUnlockedAchievement' constant.
		/// </summary>
		[Field ("FBAppEventNameUnlockedAchievement", "__Internal")]
		public static NSString UnlockedAchievement {
			get {
				if (_UnlockedAchievement == null) {
					_UnlockedAchievement = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameUnlockedAchievement");
				}
				return _UnlockedAchievement;
			}
		}

		/// <summary>
		/// The 'FBAppEventNameViewedContent' constant.
		/// </summary>
		[Field ("FBAppEventNameViewedContent", "__Internal")]
		public static NSString ViewedContent {
			get {
				// Last of the fourteen; adding a constant means a new cache field, a Field
				// attribute and a getter that use the identical symbol string in both places.
				if (_ViewedContent == null) {
					_ViewedContent = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBAppEventNameViewedContent");
				}
				// Returns the cached instance, so repeated reads give the same object.
				return _ViewedContent;
			}
		}
	}
}
