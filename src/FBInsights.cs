using System;

using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	// @interface FBInsights : NSObject
	[BaseType (typeof(NSObject), Name="FBInsights")]
	[DisableDefaultCtor]
	interface FBInsights
	{
		// +(void)flush __attribute__((deprecated(/*"use -[FBAppEvents flush] instead"*/)));
		[ObsoleteAttribute ("use FBAppEvents.Flush instead")]
		[Static, Export ("flush")]
		void Flush();

		// +(void)setAppVersion:(NSString *)value __attribute__((deprecated(/*"use -[FBSettings setAppVersion:] instead"*/)));
		[ObsoleteAttribute ("use FBSettings.AppVersion instead")]
		[Static, Export ("appVersion")]
		string AppVersion { get; set; }

		// +(void)setFlushBehavior:(FBInsightsFlushBehavior)flushBehavior __attribute__((deprecated(/*"use -[FBAppEvents setFlushBehavior:] instead"*/)));
		[ObsoleteAttribute ("use FBAppEvents.FlushBehavior instead")]
		[Static, Export ("flushBehavior")]
		FBInsightsFlushBehavior FlushBehavior { get; set; }

		// +(void)logConversionPixel:(NSString *)pixelId valueOfPixel:(double)aValue;
		[Static, Export ("logConversionPixel:valueOfPixel:")]
		void LogConversionPixel (string pixelId, double aValue);

		// +(void)logConversionPixel:(NSString *)pixelId valueOfPixel:(double)aValue session:(FBSession *)session;
		[Static, Export ("logConversionPixel:valueOfPixel:session:")]
		void LogConversionPixel (string pixelId, double aValue, FBSession session);

		// +(void)logPurchase:(double)purchaseAmount currency:(NSString *)currency __attribute__((deprecated(/*"use -[FBAppEvents logPurchase:currency:] instead"*/)));
		[ObsoleteAttribute ("use FBAppEvents.LogPurchase instead")]
		[Static, Export ("logPurchase:currency:")]
		void LogPurchase (double purchaseAmount, string currency);

		// +(void)logPurchase:(double)purchaseAmount currency:(NSString *)currency parameters:(NSDictionary *)parameters __attribute__((deprecated(/*"use -[FBAppEvents logPurchase:currency:parameters:] instead"*/)));
		[ObsoleteAttribute ("use FBAppEvents.LogPurchase instead")]
		[Static, Export ("logPurchase:currency:parameters:")]
		void LogPurchase (double purchaseAmount, string currency, NSDictionary parameters);

		// +(void)logPurchase:(double)purchaseAmount currency:(NSString *)currency parameters:(NSDictionary *)parameters session:(FBSession *)session __attribute__((deprecated(/*"use -[FBAppEvents logPurchase:currency:parameters:session:] instead"*/)));
		[ObsoleteAttribute ("use FBAppEvents.LogPurchase instead")]
		[Static, Export ("logPurchase:currency:parameters:session:")]
		void LogPurchase (double purchaseAmount, string currency, NSDictionary parameters, FBSession session);

		// NSString *const FBInsightsLoggingResultNotification;
		[Field ("FBInsightsLoggingResultNotification", "__Internal")]
		[Notification]
		NSString FBInsightsLoggingResultNotification { get; }
	}
}
