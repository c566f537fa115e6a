/*
 * Exposes the error support of a natively linked SDK to managed code through three parts:
 * read-only properties added to any NSError, a set of exported string constants, and a wrapper
 * class whose static methods take an NSError. Each property or method sends an Objective-C message
 * through the Messaging helpers, using a selector handle resolved once in a static field. It then
 * converts the raw return, whether an int, a BOOL or an NSString pointer, into FBErrorCategory,
 * bool or string. The extension getters send the message to the error itself, while FBErrorUtility
 * sends it to its class object and passes the error's handle as the one argument. Each constant is
 * found by symbol name in the running image on first read and then cached in a static field.
 */
using System;
using System.ComponentModel;
using MonoTouch.ObjCRuntime;
using MonoTouch.Foundation;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	/// <summary>
	/// The SDK's NSError additions, as extension properties of an error, and the error domain, key
	/// and reason string constants exported by the natively linked library.
	/// </summary>
	public static class FBError {
		/// <summary>
		/// Each selector name must match the native getter exactly. The same constant feeds both
		/// the Export attribute and the handle lookup below, so renaming it changes both together,
		/// while a typo breaks both.
		/// </summary>
		const string selFberrorCategory = "fberrorCategory";
		const string selFberrorShouldNotifyUser = "fberrorShouldNotifyUser";
		const string selFberrorUserMessage = "fberrorUserMessage";

		/// <summary>
		/// Looking up the selector once, at type initialization, lets every getter send its message
		/// without a lookup on each call.
		/// </summary>
		static readonly IntPtr selFberrorCategoryHandle = Selector.GetHandle (selFberrorCategory);
		static readonly IntPtr selFberrorShouldNotifyUserHandle = Selector.GetHandle (selFberrorShouldNotifyUser);
		static readonly IntPtr selFberrorUserMessageHandle = Selector.GetHandle (selFberrorUserMessage);
		/// <summary>
		/// The NSError class, which the SDK's category extends; the three properties below are
		/// instance members of that category, so they are sent to the error itself.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("NSError");


		/// <summary>
		/// The getters in this extension block act as instance properties on any NSError, with
		/// error bound to the receiver. None of them checks for null, so reading one through a null
		/// reference throws NullReferenceException at error.Handle before any message is sent.
		/// </summary>
		extension (NSError error) {
			public FBErrorCategory FberrorCategory {
				[Export (selFberrorCategory)]
				get {
					// The native integer is cast straight to FBErrorCategory. A value that matches
					// no named member still casts without error, so code that switches on the
					// result needs a default branch.
					return (FBErrorCategory) Messaging.int_objc_msgSend (error.Handle, selFberrorCategoryHandle);
				}
			}

			public bool FberrorShouldNotifyUser {
				[Export (selFberrorShouldNotifyUser)]
				get {
					// bool_objc_msgSend turns the native BOOL return into a managed bool.
					return Messaging.bool_objc_msgSend (error.Handle, selFberrorShouldNotifyUserHandle);
				}
			}

			public string FberrorUserMessage {
				[Export (selFberrorUserMessage, ArgumentSemantic.Copy)]
				get {
					// NSString.FromHandle converts the returned pointer into a managed string, so
					// a nil result from the native getter comes back as null.
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (error.Handle, selFberrorUserMessageHandle));
				}
			}
		}

		/// <summary>
		/// Every constant below follows the same pattern. The cache field stays null until the
		/// first read, and the getter then fetches the exported NSString symbol by name from the
		/// app's own image (Libraries.__Internal) and stores it. If the lookup yields null, the
		/// field stays null and the next read tries again.
		/// </summary>
		static NSString _AppEventsReasonKey;
		/// <summary>
		/// The symbol name in Field and the string passed to GetStringConstant must be identical.
		/// When adding a constant, copy both from the native header together.
		/// </summary>
		[Field ("FBErrorAppEventsReasonKey", "__Internal")]
		public static NSString AppEventsReasonKey {
			get {
				// The null check is the only guard, so reads after the first return the cached
				// object without touching the native image.
				if (_AppEventsReasonKey == null)
					_AppEventsReasonKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorAppEventsReasonKey");
				return _AppEventsReasonKey;
			}
		}

		static NSString _DialogInvalidLikeObjectID;
		[Field ("FBErrorDialogInvalidLikeObjectID", "__Internal")]
		public static NSString DialogInvalidLikeObjectID {
			get {
				if (_DialogInvalidLikeObjectID == null)
					_DialogInvalidLikeObjectID = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorDialogInvalidLikeObjectID");
				return _DialogInvalidLikeObjectID;
			}
		}

		static NSString _DialogInvalidOpenGraphActionParameters;
		[Field ("FBErrorDialogInvalidOpenGraphActionParameters", "__Internal")]
		public static NSString DialogInvalidOpenGraphActionParameters {
			get {
				if (_DialogInvalidOpenGraphActionParameters == null)
					_DialogInvalidOpenGraphActionParameters = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorDialogInvalidOpenGraphActionParameters");
				return _DialogInvalidOpenGraphActionParameters;
			}
		}

		static NSString _DialogInvalidOpenGraphObject;
		[Field ("FBErrorDialogInvalidOpenGraphObject", "__Internal")]
		public static NSString DialogInvalidOpenGraphObject {
			get {
				if (_DialogInvalidOpenGraphObject == null)
					_DialogInvalidOpenGraphObject = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorDialogInvalidOpenGraphObject");
				return _DialogInvalidOpenGraphObject;
			}
		}

		static NSString _DialogInvalidShareParameters;
		[Field ("FBErrorDialogInvalidShareParameters", "__Internal")]
		public static NSString DialogInvalidShareParameters {
			get {
				if (_DialogInvalidShareParameters == null)
					_DialogInvalidShareParameters = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorDialogInvalidShareParameters");
				return _DialogInvalidShareParameters;
			}
		}

		/// <summary>
		/// Unlike most entries here, this native symbol has no FBError prefix, so its name cannot
		/// be derived from the property name and must be copied exactly.
		/// </summary>
		static NSString _FacebookNativeApplicationDomain;
		[Field ("FacebookNativeApplicationDomain", "__Internal")]
		public static NSString FacebookNativeApplicationDomain {
			get {
				if (_FacebookNativeApplicationDomain == null)
					_FacebookNativeApplicationDomain = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FacebookNativeApplicationDomain");
				return _FacebookNativeApplicationDomain;
			}
		}

		/// <summary>
		/// This one also drops the FBError prefix, so the Field name and lookup string do not
		/// follow the property's naming pattern.
		/// </summary>
		static NSString _FacebookSDKDomain;
		[Field ("FacebookSDKDomain", "__Internal")]
		public static NSString FacebookSDKDomain {
			get {
				if (_FacebookSDKDomain == null)
					_FacebookSDKDomain = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FacebookSDKDomain");
				return _FacebookSDKDomain;
			}
		}

		static NSString _HTTPStatusCodeKey;
		[Field ("FBErrorHTTPStatusCodeKey", "__Internal")]
		public static NSString HTTPStatusCodeKey {
			get {
				if (_HTTPStatusCodeKey == null)
					_HTTPStatusCodeKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorHTTPStatusCodeKey");
				return _HTTPStatusCodeKey;
			}
		}

		static NSString _InnerErrorKey;
		[Field ("FBErrorInnerErrorKey", "__Internal")]
		public static NSString InnerErrorKey {
			get {
				if (_InnerErrorKey == null)
					_InnerErrorKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorInnerErrorKey");
				return _InnerErrorKey;
			}
		}

		/// <summary>
		/// The symbol has an FB prefix but not the FBError one. The property is an NSString that
		/// shares its name with System.InvalidOperationException, so code inside FBError that means
		/// the exception type has to qualify it.
		/// </summary>
		static NSString _InvalidOperationException;
		[Field ("FBInvalidOperationException", "__Internal")]
		public static NSString InvalidOperationException {
			get {
				if (_InvalidOperationException == null)
					_InvalidOperationException = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBInvalidOperationException");
				return _InvalidOperationException;
			}
		}

		/// <summary>
		/// The Field attribute and the lookup both use the full prefixed name,
		/// FBErrorLoginFailedOriginalErrorCode, while the property drops the FBError part.
		/// </summary>
		static NSString _LoginFailedOriginalErrorCode;
		[Field ("FBErrorLoginFailedOriginalErrorCode", "__Internal")]
		public static NSString LoginFailedOriginalErrorCode {
			get {
				if (_LoginFailedOriginalErrorCode == null)
					_LoginFailedOriginalErrorCode = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedOriginalErrorCode");
				return _LoginFailedOriginalErrorCode;
			}
		}

		static NSString _LoginFailedReason;
		[Field ("FBErrorLoginFailedReason", "__Internal")]
		public static NSString LoginFailedReason {
			get {
				if (_LoginFailedReason == null)
					_LoginFailedReason = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedReason");
				return _LoginFailedReason;
			}
		}

		/// <summary>
		/// This and the other LoginFailedReason values are separate exported strings. Comparing
		/// them to a value taken from an error means comparing NSString contents, not references.
		/// </summary>
		static NSString _LoginFailedReasonInlineCancelledValue;
		[Field ("FBErrorLoginFailedReasonInlineCancelledValue", "__Internal")]
		public static NSString LoginFailedReasonInlineCancelledValue {
			get {
				if (_LoginFailedReasonInlineCancelledValue == null)
					_LoginFailedReasonInlineCancelledValue = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedReasonInlineCancelledValue");
				return _LoginFailedReasonInlineCancelledValue;
			}
		}

		static NSString _LoginFailedReasonInlineNotCancelledValue;
		[Field ("FBErrorLoginFailedReasonInlineNotCancelledValue", "__Internal")]
		public static NSString LoginFailedReasonInlineNotCancelledValue {
			get {
				if (_LoginFailedReasonInlineNotCancelledValue == null)
					_LoginFailedReasonInlineNotCancelledValue = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedReasonInlineNotCancelledValue");
				return _LoginFailedReasonInlineNotCancelledValue;
			}
		}

		static NSString _LoginFailedReasonOtherError;
		[Field ("FBErrorLoginFailedReasonOtherError", "__Internal")]
		public static NSString LoginFailedReasonOtherError {
			get {
				if (_LoginFailedReasonOtherError == null)
					_LoginFailedReasonOtherError = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedReasonOtherError");
				return _LoginFailedReasonOtherError;
			}
		}

		/// <summary>
		/// The long name is kept exactly as exported, because the lookup is by exact symbol text.
		/// </summary>
		static NSString _LoginFailedReasonSystemDisallowedWithoutErrorValue;
		[Field ("FBErrorLoginFailedReasonSystemDisallowedWithoutErrorValue", "__Internal")]
		public static NSString LoginFailedReasonSystemDisallowedWithoutErrorValue {
			get {
				if (_LoginFailedReasonSystemDisallowedWithoutErrorValue == null)
					_LoginFailedReasonSystemDisallowedWithoutErrorValue = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedReasonSystemDisallowedWithoutErrorValue");
				return _LoginFailedReasonSystemDisallowedWithoutErrorValue;
			}
		}

		static NSString _LoginFailedReasonSystemError;
		[Field ("FBErrorLoginFailedReasonSystemError", "__Internal")]
		public static NSString LoginFailedReasonSystemError {
			get {
				if (_LoginFailedReasonSystemError == null)
					_LoginFailedReasonSystemError = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedReasonSystemError");
				return _LoginFailedReasonSystemError;
			}
		}

		static NSString _LoginFailedReasonUnitTestResponseUnrecognized;
		[Field ("FBErrorLoginFailedReasonUnitTestResponseUnrecognized", "__Internal")]
		public static NSString LoginFailedReasonUnitTestResponseUnrecognized {
			get {
				if (_LoginFailedReasonUnitTestResponseUnrecognized == null)
					_LoginFailedReasonUnitTestResponseUnrecognized = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedReasonUnitTestResponseUnrecognized");
				return _LoginFailedReasonUnitTestResponseUnrecognized;
			}
		}

		static NSString _LoginFailedReasonUserCancelledSystemValue;
		[Field ("FBErrorLoginFailedReasonUserCancelledSystemValue", "__Internal")]
		public static NSString LoginFailedReasonUserCancelledSystemValue {
			get {
				if (_LoginFailedReasonUserCancelledSystemValue == null)
					_LoginFailedReasonUserCancelledSystemValue = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedReasonUserCancelledSystemValue");
				return _LoginFailedReasonUserCancelledSystemValue;
			}
		}

		static NSString _LoginFailedReasonUserCancelledValue;
		[Field ("FBErrorLoginFailedReasonUserCancelledValue", "__Internal")]
		public static NSString LoginFailedReasonUserCancelledValue {
			get {
				if (_LoginFailedReasonUserCancelledValue == null)
					_LoginFailedReasonUserCancelledValue = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorLoginFailedReasonUserCancelledValue");
				return _LoginFailedReasonUserCancelledValue;
			}
		}

		/// <summary>
		/// Like the other Key constants, this is only the NSString object from the native image.
		/// What it indexes is decided by the native code that fills in the errors.
		/// </summary>
		static NSString _ParsedJSONResponseKey;
		[Field ("FBErrorParsedJSONResponseKey", "__Internal")]
		public static NSString ParsedJSONResponseKey {
			get {
				if (_ParsedJSONResponseKey == null)
					_ParsedJSONResponseKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorParsedJSONResponseKey");
				return _ParsedJSONResponseKey;
			}
		}

		static NSString _ReauthorizeFailedReasonSessionClosed;
		[Field ("FBErrorReauthorizeFailedReasonSessionClosed", "__Internal")]
		public static NSString ReauthorizeFailedReasonSessionClosed {
			get {
				if (_ReauthorizeFailedReasonSessionClosed == null)
					_ReauthorizeFailedReasonSessionClosed = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorReauthorizeFailedReasonSessionClosed");
				return _ReauthorizeFailedReasonSessionClosed;
			}
		}

		static NSString _ReauthorizeFailedReasonUserCancelled;
		[Field ("FBErrorReauthorizeFailedReasonUserCancelled", "__Internal")]
		public static NSString ReauthorizeFailedReasonUserCancelled {
			get {
				if (_ReauthorizeFailedReasonUserCancelled == null)
					_ReauthorizeFailedReasonUserCancelled = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorReauthorizeFailedReasonUserCancelled");
				return _ReauthorizeFailedReasonUserCancelled;
			}
		}

		static NSString _ReauthorizeFailedReasonUserCancelledSystem;
		[Field ("FBErrorReauthorizeFailedReasonUserCancelledSystem", "__Internal")]
		public static NSString ReauthorizeFailedReasonUserCancelledSystem {
			get {
				if (_ReauthorizeFailedReasonUserCancelledSystem == null)
					_ReauthorizeFailedReasonUserCancelledSystem = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorReauthorizeFailedReasonUserCancelledSystem");
				return _ReauthorizeFailedReasonUserCancelledSystem;
			}
		}

		static NSString _ReauthorizeFailedReasonWrongUser;
		[Field ("FBErrorReauthorizeFailedReasonWrongUser", "__Internal")]
		public static NSString ReauthorizeFailedReasonWrongUser {
			get {
				if (_ReauthorizeFailedReasonWrongUser == null)
					_ReauthorizeFailedReasonWrongUser = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorReauthorizeFailedReasonWrongUser");
				return _ReauthorizeFailedReasonWrongUser;
			}
		}

		/// <summary>
		/// Each cached property has its own backing field, so reading SessionKey never fills or
		/// touches the other caches.
		/// </summary>
		static NSString _SessionKey;
		[Field ("FBErrorSessionKey", "__Internal")]
		public static NSString SessionKey {
			get {
				if (_SessionKey == null)
					_SessionKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorSessionKey");
				return _SessionKey;
			}
		}

		/// <summary>
		/// This is the last constant in the class. A new constant goes after it with its own
		/// backing field, Field attribute and matching lookup string.
		/// </summary>
		static NSString _UnprocessedURLKey;
		[Field ("FBErrorUnprocessedURLKey", "__Internal")]
		public static NSString UnprocessedURLKey {
			get {
				if (_UnprocessedURLKey == null)
					_UnprocessedURLKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "FBErrorUnprocessedURLKey");
				return _UnprocessedURLKey;
			}
		}

	}
	/// <summary>
	/// The true argument marks this type as a wrapper for an existing native class of the same
	/// name, which class_ptr also resolves below.
	/// </summary>
	[Register ("FBErrorUtility", true)]
	public class FBErrorUtility : NSObject {
		/// <summary>
		/// The trailing colons mark one-argument selectors. Each one takes the NSError pointer
		/// passed by the static methods below.
		/// </summary>
		const string selErrorCategoryForError_ = "errorCategoryForError:";
		const string selShouldNotifyUserForError_ = "shouldNotifyUserForError:";
		const string selUserMessageForError_ = "userMessageForError:";

		static readonly IntPtr selErrorCategoryForError_Handle = Selector.GetHandle (selErrorCategoryForError_);
		static readonly IntPtr selShouldNotifyUserForError_Handle = Selector.GetHandle (selShouldNotifyUserForError_);
		static readonly IntPtr selUserMessageForError_Handle = Selector.GetHandle (selUserMessageForError_);
		static readonly IntPtr class_ptr = Class.GetHandle ("FBErrorUtility");

		/// <summary>
		/// Returning the FBErrorUtility class handle tells the runtime which native class objects
		/// of this wrapper belong to.
		/// </summary>
		public override IntPtr ClassHandle {
			get {
				return class_ptr;
			}
		}

		/// <summary>
		/// The initWithCoder: export exists only to be refused. The base call runs with
		/// NSObjectFlag.Empty, and then the constructor always throws, so unarchiving an instance
		/// fails with InvalidOperationException.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("initWithCoder:")]
		public FBErrorUtility (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// The exception type is written with its full System name, matching how this binding
			// spells the exception type.
			throw new System.InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBErrorUtility (NSObjectFlag t) : base (t)
		{
			// IsDirectBinding is true only when the runtime type is declared in the binding
			// assembly itself. A managed subclass defined in another assembly gets false.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBErrorUtility (IntPtr handle) : base (handle)
		{
			// This constructor wraps an existing native object from its handle and applies the
			// same assembly test as the flag constructor.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		// +(FBErrorCategory)errorCategoryForError:(NSError *)error;
		[Export (selErrorCategoryForError_)]
		public static FBErrorCategory ErrorCategory (NSError error)
		{
			// The null check runs before error.Handle is read, so a null argument raises
			// ArgumentNullException naming error rather than a NullReferenceException. The
			// extension getters above behave differently.
			if (error == null)
				throw new ArgumentNullException ("error");
			// The message goes to the class object, because the native method is a class (+)
			// method, and the error travels as its one pointer argument. As with the extension
			// getter, the integer is cast to FBErrorCategory without checking its range.
			return (FBErrorCategory) Messaging.int_objc_msgSend_IntPtr (class_ptr, selErrorCategoryForError_Handle, error.Handle);
		}

		// +(BOOL)shouldNotifyUserForError:(NSError *)error;
		[Export (selShouldNotifyUserForError_)]
		public static bool ShouldNotifyUser (NSError error)
		{
			if (error == null)
				throw new ArgumentNullException ("error");
			// The same class-object send is used here, with the native BOOL marshaled to a managed
			// bool.
			return Messaging.bool_objc_msgSend_IntPtr (class_ptr, selShouldNotifyUserForError_Handle, error.Handle);
		}

		// +(NSString *)userMessageForError:(NSError *)error;
		[Export (selUserMessageForError_)]
		public static string UserMessage (NSError error)
		{
			// The null check comes first, for the same reason as in ErrorCategory: to name the
			// parameter before the handle is read.
			if (error == null)
				throw new ArgumentNullException ("error");
			// If the native method returns nil, NSString.FromHandle yields null, so callers
			// showing the message should allow for a null string.
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend_IntPtr (class_ptr, selUserMessageForError_Handle, error.Handle));
		}
	}
}
