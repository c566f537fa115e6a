/*
 * Exposes the native FBSettings class's class-level settings as static C# members. Each getter,
 * setter or method sends one Objective-C message to the class object held in class_ptr, using a
 * selector handle looked up once when the type is initialized. Managed strings become native
 * strings only for the length of a single send and are released right after it. Returned native
 * strings and sets come back as managed objects. The settings use no instance state; the instance
 * constructors exist so the runtime can create or wrap native objects of this class.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.UIKit;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect
{
	[Register ("FBSettings", true)]
	public partial class FBSettings : NSObject
	{
		#region Private constants
		/// <summary>
		/// Each selector handle is resolved once and reused by every send below. The string must
		/// match the native method name exactly, with a trailing colon for each argument the method
		/// takes.
		/// </summary>
		static readonly IntPtr selAppVersionHandle = Selector.GetHandle ("appVersion");

		static readonly IntPtr selClientTokenHandle = Selector.GetHandle ("clientToken");

		static readonly IntPtr selDefaultAppIDHandle = Selector.GetHandle ("defaultAppID");

		static readonly IntPtr selDefaultDisplayNameHandle = Selector.GetHandle ("defaultDisplayName");

		static readonly IntPtr selDefaultUrlSchemeSuffixHandle = Selector.GetHandle ("defaultUrlSchemeSuffix");

		static readonly IntPtr selDisableBetaFeature_Handle = Selector.GetHandle ("disableBetaFeature:");

		static readonly IntPtr selEnableBetaFeature_Handle = Selector.GetHandle ("enableBetaFeature:");

		static readonly IntPtr selEnableBetaFeatures_Handle = Selector.GetHandle ("enableBetaFeatures:");

		static readonly IntPtr selEnablePlatformCompatibilityHandle = Selector.GetHandle ("enablePlatformCompatibility:");

		static readonly IntPtr selFacebookDomainPartHandle = Selector.GetHandle ("facebookDomainPart");

		static readonly IntPtr selIsBetaFeatureEnabled_Handle = Selector.GetHandle ("isBetaFeatureEnabled:");

		static readonly IntPtr selIsPlatformCompatibilityEnabledHandle = Selector.GetHandle ("isPlatformCompatibilityEnabled");

		static readonly IntPtr selLimitEventAndDataUsageHandle = Selector.GetHandle ("limitEventAndDataUsage");

		static readonly IntPtr selLoggingBehaviorHandle = Selector.GetHandle ("loggingBehavior");

		static readonly IntPtr selPublishInstall_Handle = Selector.GetHandle ("publishInstall:");

		static readonly IntPtr selPublishInstallWithHandler_Handle = Selector.GetHandle ("publishInstall:withHandler:");

		static readonly IntPtr selResourceBundleNameHandle = Selector.GetHandle ("resourceBundleName");

		static readonly IntPtr selSdkVersionHandle = Selector.GetHandle ("sdkVersion");

		static readonly IntPtr selSetAppVersion_Handle = Selector.GetHandle ("setAppVersion:");

		static readonly IntPtr selSetClientToken_Handle = Selector.GetHandle ("setClientToken:");

		static readonly IntPtr selSetDefaultAppID_Handle = Selector.GetHandle ("setDefaultAppID:");

		static readonly IntPtr selSetDefaultDisplayName_Handle = Selector.GetHandle ("setDefaultDisplayName:");

		static readonly IntPtr selSetDefaultUrlSchemeSuffix_Handle = Selector.GetHandle ("setDefaultUrlSchemeSuffix:");

		static readonly IntPtr selSetFacebookDomainPart_Handle = Selector.GetHandle ("setFacebookDomainPart:");

		static readonly IntPtr selSetLimitEventAndDataUsage_Handle = Selector.GetHandle ("setLimitEventAndDataUsage:");

		static readonly IntPtr selSetLoggingBehavior_Handle = Selector.GetHandle ("setLoggingBehavior:");

		static readonly IntPtr selSetResourceBundleName_Handle = Selector.GetHandle ("setResourceBundleName:");

		static readonly IntPtr selSetShouldAutoPublishInstall_Handle = Selector.GetHandle ("setShouldAutoPublishInstall:");

		static readonly IntPtr selShouldAutoPublishInstallHandle = Selector.GetHandle ("shouldAutoPublishInstall");

		#endregion
		/// <summary>
		/// This is the handle of the native class object, and every static member sends its message
		/// to it rather than to an instance. ClassHandle returns it so the runtime matches
		/// instances to the right native class.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBSettings");
		#pragma warning disable 169
		static object __mt_LoggingBehavior_var_static;
		#pragma warning restore 169

		public override IntPtr ClassHandle
		{
			get
			{
				return class_ptr;
			}
		}

		#region External constructor
		/// <summary>
		/// This constructor exists only to provide the initWithCoder: export and always throws.
		/// Passing NSObjectFlag.Empty to the base constructor means no init message is sent before
		/// the throw.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Export ("initWithCoder:")]
		public FBSettings (NSCoder coder)
			: base (NSObjectFlag.Empty)
		{
			throw new System.InvalidOperationException ("Type does not conform to " + "NSCoding");
		}
		#endregion
		
		#region Constructors
		/// <summary>
		/// IsDirectBinding is true only when the runtime type is declared in the binding assembly
		/// itself. A subclass defined in another assembly therefore gets false.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBSettings (NSObjectFlag t)
			: base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		
		/// <summary>
		/// Wraps an existing native object given by its handle instead of creating a new one.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public FBSettings (IntPtr handle)
			: base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}
		#endregion

		public static string AppVersion
		{
			[Export ("appVersion")]
			get
			{
				// NSString.FromHandle turns the returned native string into a managed string.
				// Every string getter in this class follows the same pattern.
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, selAppVersionHandle));
			}
			
			[Export ("setAppVersion:")]
			set
			{
				// Null is rejected before any native string is created, so a rejected call
				// allocates nothing. Every string setter and both PublishInstall overloads follow
				// this order.
				if (value == null)
					throw new ArgumentNullException ("value");
				
				// The native string exists only across the send: it is created, passed as the
				// argument and then released. This order keeps the pointer valid for the whole
				// call.
				var valueNSString = NSString.CreateNative (value);
				Messaging.void_objc_msgSend_IntPtr (class_ptr, selSetAppVersion_Handle, valueNSString);
				NSString.ReleaseNative (valueNSString);
			}
		}
		
		public static string ClientToken
		{
			[Export ("clientToken")]
			get
			{
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, selClientTokenHandle));
			}
			
			[Export ("setClientToken:")]
			set
			{
				if (value == null)
					throw new ArgumentNullException ("value");
				
				var valueNSString = NSString.CreateNative (value);
				Messaging.void_objc_msgSend_IntPtr (class_ptr, selSetClientToken_Handle, valueNSString);
				NSString.ReleaseNative (valueNSString);
			}
		}
		
		public static string DefaultAppID
		{
			[Export ("defaultAppID")]
			get
			{
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, selDefaultAppIDHandle));
			}
			
			[Export ("setDefaultAppID:")]
			set
			{
				if (value == null)
					throw new ArgumentNullException ("value");
				
				var valueNSString = NSString.CreateNative (value);
				Messaging.void_objc_msgSend_IntPtr (class_ptr, selSetDefaultAppID_Handle, valueNSString);
				NSString.ReleaseNative (valueNSString);
			}
		}
		
		public static string DefaultDisplayName
		{
			[Export ("defaultDisplayName")]
			get
			{
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, selDefaultDisplayNameHandle));
			}
			
			[Export ("setDefaultDisplayName:")]
			set
			{
				if (value == null)
					throw new ArgumentNullException ("value");
				
				var valueNSString = NSString.CreateNative (value);
				Messaging.void_objc_msgSend_IntPtr (class_ptr, selSetDefaultDisplayName_Handle, valueNSString);
				NSString.ReleaseNative (valueNSString);
			}
		}
		
		public static string DefaultUrlSchemeSuffix
		{
			[Export ("defaultUrlSchemeSuffix")]
			get
			{
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, selDefaultUrlSchemeSuffixHandle));
			}
			
			[Export ("setDefaultUrlSchemeSuffix:")]
			set
			{
				if (value == null)
					throw new ArgumentNullException ("value");
				
				var valueNSString = NSString.CreateNative (value);
				Messaging.void_objc_msgSend_IntPtr (class_ptr, selSetDefaultUrlSchemeSuffix_Handle, valueNSString);
				NSString.ReleaseNative (valueNSString);
			}
		}
		
		public static string FacebookDomainPart
		{
			[Export ("facebookDomainPart")]
			get
			{
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, selFacebookDomainPartHandle));
			}
			
			[Export ("setFacebookDomainPart:")]
			set
			{
				if (value == null)
					throw new ArgumentNullException ("value");
				
				var valueNSString = NSString.CreateNative (value);
				Messaging.void_objc_msgSend_IntPtr (class_ptr, selSetFacebookDomainPart_Handle, valueNSString);
				NSString.ReleaseNative (valueNSString);
			}
		}
		
		public static bool IsPlatformCompatibilityEnabled
		{
			[Export ("isPlatformCompatibilityEnabled")]
			get
			{
				// This pair reads through isPlatformCompatibilityEnabled and writes through
				// enablePlatformCompatibility:, so the selectors are not a matching get/set pair.
				return Messaging.bool_objc_msgSend (class_ptr, selIsPlatformCompatibilityEnabledHandle);
			}
			[Export ("enablePlatformCompatibility:")]
			set
			{
				Messaging.void_objc_msgSend_bool (class_ptr, selEnablePlatformCompatibilityHandle, value);
			}
		}
		
		public static bool LimitEventAndDataUsage
		{
			[Export ("limitEventAndDataUsage")]
			get
			{
				return Messaging.bool_objc_msgSend (class_ptr, selLimitEventAndDataUsageHandle);
			}
			
			[Export ("setLimitEventAndDataUsage:")]
			set
			{
				Messaging.void_objc_msgSend_bool (class_ptr, selSetLimitEventAndDataUsage_Handle, value);
			}
		}
		
		public static NSSet LoggingBehavior
		{
			[Export ("loggingBehavior")]
			get
			{
				// Runtime.GetNSObject returns a managed NSSet that wraps the handle returned by
				// the send.
				var ret = Runtime.GetNSObject<NSSet> (Messaging.IntPtr_objc_msgSend (class_ptr, selLoggingBehaviorHandle));
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_LoggingBehavior_var_static = ret;
				return ret;
			}
			
			[Export ("setLoggingBehavior:")]
			set
			{
				if (value == null)
					throw new ArgumentNullException ("value");
				
				// Unlike the string setters, the set is sent by its existing Handle, so no
				// temporary native object is created or released.
				Messaging.void_objc_msgSend_IntPtr (class_ptr, selSetLoggingBehavior_Handle, value.Handle);
			}
		}
		
		public static string ResourceBundleName
		{
			[Export ("resourceBundleName")]
			get
			{
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, selResourceBundleNameHandle));
			}
			
			[Export ("setResourceBundleName:")]
			set
			{
				if (value == null)
					throw new ArgumentNullException ("value");
				
				var valueNSString = NSString.CreateNative (value);
				Messaging.void_objc_msgSend_IntPtr (class_ptr, selSetResourceBundleName_Handle, valueNSString);
				NSString.ReleaseNative (valueNSString);
			}
		}
		
		/// <summary>
		/// This property is read-only because only the sdkVersion selector is bound.
		/// </summary>
		public static string SdkVersion {
			[Export ("sdkVersion")]
			get {
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (class_ptr, selSdkVersionHandle));
			}
		}
		
		/// <summary>
		/// It is marked obsolete with an empty message and error set to false, so any use compiles
		/// with a warning only.
		/// </summary>
		[Obsolete ("", false)]
		public static bool ShouldAutoPublishInstall
		{
			[Export ("shouldAutoPublishInstall")]
			get
			{
				return Messaging.bool_objc_msgSend (class_ptr, selShouldAutoPublishInstallHandle);
			}
			
			[Export ("setShouldAutoPublishInstall:")]
			set
			{
				Messaging.void_objc_msgSend_bool (class_ptr, selSetShouldAutoPublishInstall_Handle, value);
			}
		}
		
		
		[Export ("disableBetaFeature:")]
		public static void DisableBetaFeature (FBBetaFeatures betaFeature)
		{
			// The enum value is cast to uint and sent as a 32-bit argument. Nothing checks that it
			// names a defined FBBetaFeatures member.
			Messaging.void_objc_msgSend_UInt32 (class_ptr, selDisableBetaFeature_Handle, (uint) betaFeature);
		}
		
		
		[Export ("enableBetaFeature:")]
		public static void EnableBetaFeature (FBBetaFeatures betaFeature)
		{
			Messaging.void_objc_msgSend_UInt32 (class_ptr, selEnableBetaFeature_Handle, (uint) betaFeature);
		}
		
		
		[Export ("enableBetaFeatures:")]
		public static void EnableBetaFeatures (uint betaFeatures)
		{
			// Unlike the single-feature methods, this takes a raw uint and passes it through
			// unchanged, so any value reaches the native side.
			Messaging.void_objc_msgSend_UInt32 (class_ptr, selEnableBetaFeatures_Handle, betaFeatures);
		}
		
		
		[Export ("isBetaFeatureEnabled:")]
		public static bool IsBetaFeatureEnabled (FBBetaFeatures betaFeature)
		{
			// Returns the native boolean result for the one feature passed in.
			return Messaging.bool_objc_msgSend_UInt32 (class_ptr, selIsBetaFeatureEnabled_Handle, (uint) betaFeature);
		}
		
		
		/// <summary>
		/// It is marked obsolete without an error flag, so calls compile with a warning that points
		/// to FBAppEvents.ActivateApp.
		/// </summary>
		[Export ("publishInstall:")]
		[Obsolete ("use FBAppEvents.ActivateApp instead")]
		public static void PublishInstall (string appID)
		{
			if (appID == null)
				throw new ArgumentNullException ("appID");
			
			var appIDNSString = NSString.CreateNative (appID);
			Messaging.void_objc_msgSend_IntPtr (class_ptr, selPublishInstall_Handle, appIDNSString);
			NSString.ReleaseNative (appIDNSString);
		}

		[Export ("publishInstall:withHandler:")]
		public unsafe static void PublishInstall (string appID, FBInstallResponseDataHandler handler)
		{
			// Both arguments are checked before any native resource is created, so a null handler
			// leaves nothing to release.
			if (appID == null)
				throw new ArgumentNullException ("appID");
			if (handler == null)
				throw new ArgumentNullException ("handler");
			var appIDNSString = NSString.CreateNative (appID);
			// The block literal lives on this method's stack frame, so it is valid only until the
			// method returns. The native side must copy it if it is to call the handler later.
			BlockLiteral *block_ptr_handler;
			BlockLiteral block_handler;
			block_handler = new BlockLiteral ();
			block_ptr_handler = &block_handler;
			// SetupBlock binds the trampoline that the native side invokes to the managed handler
			// delegate it forwards to.
			block_handler.SetupBlock (Trampolines.SDFBInstallResponseDataHandler.Handler, handler);
			Messaging.void_objc_msgSend_IntPtr_IntPtr (class_ptr, selPublishInstallWithHandler_Handle, appIDNSString, (IntPtr) block_ptr_handler);
			// CleanupBlock undoes SetupBlock once the send has returned. The native string is
			// released last, after both of its uses.
			block_ptr_handler->CleanupBlock ();
			NSString.ReleaseNative (appIDNSString);
		}
	}
}
