using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	// The bound class that the FBInsights API definition describes.
	[Register ("FBInsights", true)]
	public class FBInsights : NSObject {
		static readonly IntPtr selAppVersionHandle = Selector.GetHandle ("appVersion");
		static readonly IntPtr selSetAppVersion_Handle = Selector.GetHandle ("setAppVersion:");
		static readonly IntPtr selFlushHandle = Selector.GetHandle ("flush");
		static readonly IntPtr selFlushBehaviorHandle = Selector.GetHandle ("flushBehavior");
		static readonly IntPtr selSetFlushBehavior_Handle = Selector.GetHandle ("setFlushBehavior:");
		static readonly IntPtr selLogConversionPixelValueOfPixel_Handle = Selector.GetHandle ("logConversionPixel:valueOfPixel:");
		static readonly IntPtr selLogConversionPixelValueOfPixelSession_Handle = Selector.GetHandle ("logConversionPixel:valueOfPixel:session:");
		static readonly IntPtr selLogPurchaseCurrency_Handle = Selector.GetHandle ("logPurchase:currency:");
		static readonly IntPtr selLogPurchaseCurrencyParameters_Handle = Selector.GetHandle ("logPurchase:currency:parameters:");
		static readonly IntPtr selLogPurchaseCurrencyParametersSession_Handle = Selector.GetHandle ("logPurchase:currency:parameters:session:");
		static readonly IntPtr class_ptr = Class.GetHandle ("FBInsights");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBInsights (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBInsights (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Obsolete ("use FBAppEvents.Flush instead")]
		[Export ("flush")]
		public static void Flush ()
		{
			Messaging.void_objc_msgSend (class_ptr, selFlushHandle);
		}

		[Obsolete ("use FBSettings.AppVersion instead")]
		public static string AppVersion {
			[Export ("appVersion")]
			get {
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, selAppVersionHandle));
			}
			[Export ("setAppVersion:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var nsvalue = NSString.CreateNative (value);
				Messaging.void_objc_msgSend_IntPtr (class_ptr, selSetAppVersion_Handle, nsvalue);
				NSString.ReleaseNative (nsvalue);
			}
		}

		[Obsolete ("use FBAppEvents.FlushBehavior instead")]
		public static FBInsightsFlushBehavior FlushBehavior {
			[Export ("flushBehavior")]
			get {
				return (FBInsightsFlushBehavior) Messaging.int_objc_msgSend (class_ptr, selFlushBehaviorHandle);
			}
			[Export ("setFlushBehavior:")]
			set {
				Messaging.void_objc_msgSend_int (class_ptr, selSetFlushBehavior_Handle, (int) value);
			}
		}

		[Export ("logConversionPixel:valueOfPixel:")]
		public static void LogConversionPixel (string pixelId, double aValue)
		{
			if (pixelId == null)
				throw new ArgumentNullException ("pixelId");
			var nspixelId = NSString.CreateNative (pixelId);
			ApiDefinition.Messaging.void_objc_msgSend_IntPtr_Double (class_ptr, selLogConversionPixelValueOfPixel_Handle, nspixelId, aValue);
			NSString.ReleaseNative (nspixelId);
		}

		[Export ("logConversionPixel:valueOfPixel:session:")]
		public static void LogConversionPixel (string pixelId, double aValue, FBSession session)
		{
			if (pixelId == null)
				throw new ArgumentNullException ("pixelId");
			if (session == null)
				throw new ArgumentNullException ("session");
			var nspixelId = NSString.CreateNative (pixelId);
			ApiDefinition.Messaging.void_objc_msgSend_IntPtr_Double_IntPtr (class_ptr, selLogConversionPixelValueOfPixelSession_Handle, nspixelId, aValue, session.Handle);
			NSString.ReleaseNative (nspixelId);
		}

		[Obsolete ("use FBAppEvents.LogPurchase instead")]
		[Export ("logPurchase:currency:")]
		public static void LogPurchase (double purchaseAmount, string currency)
		{
			if (currency == null)
				throw new ArgumentNullException ("currency");
			var nscurrency = NSString.CreateNative (currency);
			ApiDefinition.Messaging.void_objc_msgSend_Double_IntPtr (class_ptr, selLogPurchaseCurrency_Handle, purchaseAmount, nscurrency);
			NSString.ReleaseNative (nscurrency);
		}

		[Obsolete ("use FBAppEvents.LogPurchase instead")]
		[Export ("logPurchase:currency:parameters:")]
		public static void LogPurchase (double purchaseAmount, string currency, NSDictionary parameters)
		{
			if (currency == null)
				throw new ArgumentNullException ("currency");
			if (parameters == null)
				throw new ArgumentNullException ("parameters");
			var nscurrency = NSString.CreateNative (currency);
			ApiDefinition.Messaging.void_objc_msgSend_Double_IntPtr_IntPtr (class_ptr, selLogPurchaseCurrencyParameters_Handle, purchaseAmount, nscurrency, parameters.Handle);
			NSString.ReleaseNative (nscurrency);
		}

		[Obsolete ("use FBAppEvents.LogPurchase instead")]
		[Export ("logPurchase:currency:parameters:session:")]
		public static void LogPurchase (double purchaseAmount, string currency, NSDictionary parameters, FBSession session)
		{
			if (currency == null)
				throw new ArgumentNullException ("currency");
			if (parameters == null)
				throw new ArgumentNullException ("parameters");
			if (session == null)
				throw new ArgumentNullException ("session");
			var nscurrency = NSString.CreateNative (currency);
			ApiDefinition.Messaging.void_objc_msgSend_Double_IntPtr_IntPtr_IntPtr (class_ptr, selLogPurchaseCurrencyParametersSession_Handle, purchaseAmount, nscurrency, parameters.Handle, session.Handle);
			NSString.ReleaseNative (nscurrency);
		}

		static NSString _FBInsightsLoggingResultNotification;

		[Field ("FBInsightsLoggingResultNotification", "__Internal")]
		public static NSString FBInsightsLoggingResultNotification {
			get {
				if (_FBInsightsLoggingResultNotification == null)
					_FBInsightsLoggingResultNotification = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBInsightsLoggingResultNotification");
				return _FBInsightsLoggingResultNotification;
			}
		}
	}
}
