/*
 * Exposes the native FBDialogs class to C# as static methods that either ask whether a share or
 * message dialog can be shown or present one. Each call sends an Objective-C message to the class
 * object held in class_ptr, using a selector handle resolved once when the type is initialized.
 * Presenting methods wrap the caller's completion delegate in a block on the stack and convert
 * strings and arrays to native objects. They release those after the send returns and wrap the
 * returned handle as an FBAppCall, or return a bool. Each ...Async method calls its handler-taking
 * twin and turns the callback into a Task, either dropping the synchronous return value or handing
 * it back through an out parameter.
 */
namespace MonoTouch.FacebookConnect
{
    using MonoTouch.Foundation;
    using MonoTouch.ObjCRuntime;
    using System;
    using System.ComponentModel;
    using MonoTouch.UIKit;
    
    [RegisterAttribute("FBDialogs", true)]
    public partial class FBDialogs : NSObject
    {
        /// <summary>
        /// Each constant spells an Objective-C selector and matches the text in one of the Export
        /// attributes and Selector.GetHandle calls below. The colons count the native arguments:
        /// "canPresentMessageDialogWithOpenGraphActionParams:" has one colon and takes one object,
        /// while a name with no colon, such as "canPresentMessageDialogWithPhotos", takes none.
        /// </summary>
        private const string selCanPresentMessageDialogWithOpenGraphActionParams_ = "canPresentMessageDialogWithOpenGraphActionParams:";

        private const string selCanPresentMessageDialogWithParams_ = "canPresentMessageDialogWithParams:";

        private const string selCanPresentMessageDialogWithPhotos = "canPresentMessageDialogWithPhotos";

        private const string selCanPresentOSIntegratedShareDialogWithSession_ = "canPresentOSIntegratedShareDialogWithSession:";

        private const string selCanPresentShareDialogWithOpenGraphActionParams_ = "canPresentShareDialogWithOpenGraphActionParams:";

        private const string selCanPresentShareDialogWithParams_ = "canPresentShareDialogWithParams:";

        private const string selCanPresentShareDialogWithPhotos = "canPresentShareDialogWithPhotos";

        /// <summary>
        /// Two colons, so the native method takes two arguments, the link and the handler block.
        /// The bindings below send these through the two-pointer msgSend helper.
        /// </summary>
        private const string selPresentMessageDialogWithLinkHandler_ = "presentMessageDialogWithLink:handler:";

        /// <summary>
        /// Seven colons: link, name, caption, description, picture, clientState and handler. That
        /// is why the matching binding needs the seven-pointer msgSend helper.
        /// </summary>
        private const string selPresentMessageDialogWithLinkNameCaptionDescriptionPictureClientStateHandler_ = "presentMessageDialogWithLink:name:caption:description:picture:clientState:handler:";

        private const string selPresentMessageDialogWithLinkNameHandler_ = "presentMessageDialogWithLink:name:handler:";

        private const string selPresentMessageDialogWithOpenGraphActionActionTypePreviewPropertyNameClientStateHandler_ = "presentMessageDialogWithOpenGraphAction:actionType:previewPropertyName:clientState:handler:";

        private const string selPresentMessageDialogWithOpenGraphActionActionTypePreviewPropertyNameHandler_ = "presentMessageDialogWithOpenGraphAction:actionType:previewPropertyName:handler:";

        private const string selPresentMessageDialogWithOpenGraphActionParamsClientStateHandler_ = "presentMessageDialogWithOpenGraphActionParams:clientState:handler:";

        private const string selPresentMessageDialogWithParamsClientStateHandler_ = "presentMessageDialogWithParams:clientState:handler:";

        private const string selPresentMessageDialogWithPhotoParamsClientStateHandler_ = "presentMessageDialogWithPhotoParams:clientState:handler:";

        private const string selPresentMessageDialogWithPhotosClientStateHandler_ = "presentMessageDialogWithPhotos:clientState:handler:";

        private const string selPresentMessageDialogWithPhotosHandler_ = "presentMessageDialogWithPhotos:handler:";

        /// <summary>
        /// Unlike the presentShareDialog and presentMessageDialog selectors, the three
        /// presentOSIntegratedShareDialogModallyFrom selectors return a BOOL rather than an object.
        /// Their bindings therefore go through bool-returning msgSend helpers.
        /// </summary>
        private const string selPresentOSIntegratedShareDialogModallyFromInitialTextImageUrlHandler_ = "presentOSIntegratedShareDialogModallyFrom:initialText:image:url:handler:";

        private const string selPresentOSIntegratedShareDialogModallyFromInitialTextImagesUrlsHandler_ = "presentOSIntegratedShareDialogModallyFrom:initialText:images:urls:handler:";

        private const string selPresentOSIntegratedShareDialogModallyFromSessionInitialTextImagesUrlsHandler_ = "presentOSIntegratedShareDialogModallyFrom:session:initialText:images:urls:handler:";

        private const string selPresentShareDialogWithLinkHandler_ = "presentShareDialogWithLink:handler:";

        private const string selPresentShareDialogWithLinkNameCaptionDescriptionPictureClientStateHandler_ = "presentShareDialogWithLink:name:caption:description:picture:clientState:handler:";

        private const string selPresentShareDialogWithLinkNameHandler_ = "presentShareDialogWithLink:name:handler:";

        private const string selPresentShareDialogWithOpenGraphActionActionTypePreviewPropertyNameClientStateHandler_ = "presentShareDialogWithOpenGraphAction:actionType:previewPropertyName:clientState:handler:";

        private const string selPresentShareDialogWithOpenGraphActionActionTypePreviewPropertyNameHandler_ = "presentShareDialogWithOpenGraphAction:actionType:previewPropertyName:handler:";

        private const string selPresentShareDialogWithOpenGraphActionParamsClientStateHandler_ = "presentShareDialogWithOpenGraphActionParams:clientState:handler:";

        private const string selPresentShareDialogWithParamsClientStateHandler_ = "presentShareDialogWithParams:clientState:handler:";

        private const string selPresentShareDialogWithPhotoParamsClientStateHandler_ = "presentShareDialogWithPhotoParams:clientState:handler:";

        private const string selPresentShareDialogWithPhotosClientStateHandler_ = "presentShareDialogWithPhotos:clientState:handler:";

        private const string selPresentShareDialogWithPhotosHandler_ = "presentShareDialogWithPhotos:handler:";

        /// <summary>
        /// Returns the native class pointer that was looked up once during type initialization. The
        /// runtime then treats instances as FBDialogs rather than plain NSObject. Every static
        /// method below also uses class_ptr as the message receiver, because the native selectors
        /// are class methods.
        /// </summary>
        public override System.IntPtr ClassHandle
        {
            get
            {
                return class_ptr;
            }
        }

        /// <summary>
        /// Exported as initWithCoder:, but it always throws InvalidOperationException. The base
        /// call with NSObjectFlag.Empty only satisfies the constructor chain, so decoding an
        /// FBDialogs from an archive never yields a usable wrapper through this type.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [ExportAttribute("initWithCoder:")]
        public FBDialogs(NSCoder coder) : 
                base(NSObjectFlag.Empty)
        {
            throw new System.InvalidOperationException("Type does not conform to NSCoding");
        }

        /// <summary>
        /// Used by subclasses that create their native object themselves. The flag tells NSObject
        /// not to allocate or initialize a native instance in the base constructor.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public FBDialogs(NSObjectFlag t) : 
                base(t)
        {
            // IsDirectBinding is true only when the runtime type of this instance lives in the
            // same assembly as ApiDefinition.Messaging. For example, a subclass declared in the
            // application assembly compares a different Assembly and gets false, which tells the
            // runtime that the object is a user subclass.
            this.IsDirectBinding = (this.GetType().Assembly == ApiDefinition.Messaging.this_assembly);
        }

        /// <summary>
        /// Wraps an existing native FBDialogs handle, for instance one returned from a native call,
        /// without creating a new native object.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public FBDialogs(System.IntPtr handle) : 
                base(handle)
        {
            // Same assembly test as the NSObjectFlag constructor. A wrapper built from a handle
            // keeps the same direct-binding rule whether it was constructed from managed code or
            // from the runtime.
            this.IsDirectBinding = (this.GetType().Assembly == ApiDefinition.Messaging.this_assembly);
        }

        /// <summary>
        /// Selector handles are resolved once, when static fields are initialized, so every later
        /// call passes a ready IntPtr instead of looking up the selector string each time.
        /// </summary>
        private static readonly System.IntPtr selCanPresentMessageDialogWithOpenGraphActionParams_Handle = Selector.GetHandle("canPresentMessageDialogWithOpenGraphActionParams:");

        private static readonly System.IntPtr selCanPresentMessageDialogWithParams_Handle = Selector.GetHandle("canPresentMessageDialogWithParams:");

        private static readonly System.IntPtr selCanPresentMessageDialogWithPhotosHandle = Selector.GetHandle("canPresentMessageDialogWithPhotos");

        private static readonly System.IntPtr selCanPresentOSIntegratedShareDialogWithSession_Handle = Selector.GetHandle("canPresentOSIntegratedShareDialogWithSession:");

        /// <summary>
        /// Throws ArgumentNullException when aParams is null, before any native message is sent.
        /// Otherwise it returns the native BOOL answer for these Open Graph action parameters in a
        /// message dialog.
        /// </summary>
        [ExportAttribute("canPresentMessageDialogWithOpenGraphActionParams:")]
        public static bool CanPresentMessageDialog(FBOpenGraphActionParams aParams)
        {
            if ((aParams == null))
            {
                throw new System.ArgumentNullException("aParams");
            }
            // bool_objc_msgSend_IntPtr sends the selector to the class object with one pointer
            // argument, the handle of aParams, and returns the native BOOL as a C# bool.
            return Messaging.bool_objc_msgSend_IntPtr(class_ptr, selCanPresentMessageDialogWithOpenGraphActionParams_Handle, aParams.Handle);
        }

        /// <summary>
        /// Same contract as the Open Graph overload: null aParams throws, and otherwise the native
        /// BOOL for this link-share parameter set is returned.
        /// </summary>
        [ExportAttribute("canPresentMessageDialogWithParams:")]
        public static bool CanPresentMessageDialog(FBLinkShareParams aParams)
        {
            if ((aParams == null))
            {
                throw new System.ArgumentNullException("aParams");
            }
            return Messaging.bool_objc_msgSend_IntPtr(class_ptr, selCanPresentMessageDialogWithParams_Handle, aParams.Handle);
        }

        /// <summary>
        /// Takes no arguments even though it maps to canPresentMessageDialogWithPhotos. The
        /// selector has no colon, so bool_objc_msgSend passes only the receiver and the selector.
        /// </summary>
        [ExportAttribute("canPresentMessageDialogWithPhotos")]
        public static bool CanPresentMessageDialog()
        {
            return Messaging.bool_objc_msgSend(class_ptr, selCanPresentMessageDialogWithPhotosHandle);
        }

        /// <summary>
        /// A null session is not rejected. It becomes IntPtr.Zero, so the native method receives
        /// nil and decides for itself what that means.
        /// </summary>
        [ExportAttribute("canPresentOSIntegratedShareDialogWithSession:")]
        public static bool CanPresentOSIntegratedShareDialog(FBSession session)
        {
            return Messaging.bool_objc_msgSend_IntPtr(class_ptr, selCanPresentOSIntegratedShareDialogWithSession_Handle, ((session == null) 
                            ? System.IntPtr.Zero
                            : session.Handle));
        }

        /// <summary>
        /// Unlike the CanPresentMessageDialog overload that takes the same parameter type, a null
        /// parameters value does not throw here. It is sent as nil, and the native BOOL is returned
        /// unchanged.
        /// </summary>
        [ExportAttribute("canPresentShareDialogWithOpenGraphActionParams:")]
        public static bool CanPresentShareDialog(FBOpenGraphActionParams parameters)
        {
            return Messaging.bool_objc_msgSend_IntPtr(class_ptr, selCanPresentShareDialogWithOpenGraphActionParams_Handle, ((parameters == null) 
                            ? System.IntPtr.Zero
                            : parameters.Handle));
        }

        /// <summary>
        /// Null aParams throws ArgumentNullException before any send. A non-null value passes its
        /// handle as the single argument of canPresentShareDialogWithParams:.
        /// </summary>
        [ExportAttribute("canPresentShareDialogWithParams:")]
        public static bool CanPresentShareDialog(FBLinkShareParams aParams)
        {
            if ((aParams == null))
            {
                throw new System.ArgumentNullException("aParams");
            }
            return Messaging.bool_objc_msgSend_IntPtr(class_ptr, selCanPresentShareDialogWithParams_Handle, aParams.Handle);
        }

        /// <summary>
        /// The parameterless form maps to canPresentShareDialogWithPhotos, mirroring
        /// CanPresentMessageDialog() above, and sends only receiver and selector.
        /// </summary>
        [ExportAttribute("canPresentShareDialogWithPhotos")]
        public static bool CanPresentShareDialog()
        {
            return Messaging.bool_objc_msgSend(class_ptr, selCanPresentShareDialogWithPhotosHandle);
        }

        /// <summary>
        /// These handles are declared after the CanPresent methods that read them. Static field
        /// initializers still run before any static method body can execute, so the methods always
        /// see resolved values.
        /// </summary>
        private static readonly System.IntPtr selCanPresentShareDialogWithOpenGraphActionParams_Handle = Selector.GetHandle("canPresentShareDialogWithOpenGraphActionParams:");

        private static readonly System.IntPtr selCanPresentShareDialogWithParams_Handle = Selector.GetHandle("canPresentShareDialogWithParams:");

        private static readonly System.IntPtr selCanPresentShareDialogWithPhotosHandle = Selector.GetHandle("canPresentShareDialogWithPhotos");

        /// <summary>
        /// From here to the class pointer, each handle pairs with one present... binding below. A
        /// handle and its binding must name the same selector text, or the native side receives a
        /// message it does not answer.
        /// </summary>
        private static readonly System.IntPtr selPresentMessageDialogWithLinkHandler_Handle = Selector.GetHandle("presentMessageDialogWithLink:handler:");

        private static readonly System.IntPtr selPresentMessageDialogWithLinkNameCaptionDescriptionPictureClientStateHandler_Handle = Selector.GetHandle("presentMessageDialogWithLink:name:caption:description:picture:clientState:handler:");

        private static readonly System.IntPtr selPresentMessageDialogWithLinkNameHandler_Handle = Selector.GetHandle("presentMessageDialogWithLink:name:handler:");

        private static readonly System.IntPtr selPresentMessageDialogWithOpenGraphActionActionTypePreviewPropertyNameClientStateHandler_Handle = Selector.GetHandle("presentMessageDialogWithOpenGraphAction:actionType:previewPropertyName:clientState:handler:");

        private static readonly System.IntPtr selPresentMessageDialogWithOpenGraphActionActionTypePreviewPropertyNameHandler_Handle = Selector.GetHandle("presentMessageDialogWithOpenGraphAction:actionType:previewPropertyName:handler:");

        private static readonly System.IntPtr selPresentMessageDialogWithOpenGraphActionParamsClientStateHandler_Handle = Selector.GetHandle("presentMessageDialogWithOpenGraphActionParams:clientState:handler:");

        private static readonly System.IntPtr selPresentMessageDialogWithParamsClientStateHandler_Handle = Selector.GetHandle("presentMessageDialogWithParams:clientState:handler:");

        private static readonly System.IntPtr selPresentMessageDialogWithPhotoParamsClientStateHandler_Handle = Selector.GetHandle("presentMessageDialogWithPhotoParams:clientState:handler:");

        private static readonly System.IntPtr selPresentMessageDialogWithPhotosClientStateHandler_Handle = Selector.GetHandle("presentMessageDialogWithPhotos:clientState:handler:");

        private static readonly System.IntPtr selPresentMessageDialogWithPhotosHandler_Handle = Selector.GetHandle("presentMessageDialogWithPhotos:handler:");

        private static readonly System.IntPtr selPresentOSIntegratedShareDialogModallyFromInitialTextImageUrlHandler_Handle = Selector.GetHandle("presentOSIntegratedShareDialogModallyFrom:initialText:image:url:handler:");

        private static readonly System.IntPtr selPresentOSIntegratedShareDialogModallyFromInitialTextImagesUrlsHandler_Handle = Selector.GetHandle("presentOSIntegratedShareDialogModallyFrom:initialText:images:urls:handler:");

        private static readonly System.IntPtr selPresentOSIntegratedShareDialogModallyFromSessionInitialTextImagesUrlsHandler_Handle = Selector.GetHandle("presentOSIntegratedShareDialogModallyFrom:session:initialText:images:urls:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithLinkHandler_Handle = Selector.GetHandle("presentShareDialogWithLink:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithLinkNameCaptionDescriptionPictureClientStateHandler_Handle = Selector.GetHandle("presentShareDialogWithLink:name:caption:description:picture:clientState:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithLinkNameHandler_Handle = Selector.GetHandle("presentShareDialogWithLink:name:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithOpenGraphActionActionTypePreviewPropertyNameClientStateHandler_Handle = Selector.GetHandle("presentShareDialogWithOpenGraphAction:actionType:previewPropertyName:clientState:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithOpenGraphActionActionTypePreviewPropertyNameHandler_Handle = Selector.GetHandle("presentShareDialogWithOpenGraphAction:actionType:previewPropertyName:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithOpenGraphActionParamsClientStateHandler_Handle = Selector.GetHandle("presentShareDialogWithOpenGraphActionParams:clientState:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithParamsClientStateHandler_Handle = Selector.GetHandle("presentShareDialogWithParams:clientState:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithPhotoParamsClientStateHandler_Handle = Selector.GetHandle("presentShareDialogWithPhotoParams:clientState:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithPhotosClientStateHandler_Handle = Selector.GetHandle("presentShareDialogWithPhotos:clientState:handler:");

        private static readonly System.IntPtr selPresentShareDialogWithPhotosHandler_Handle = Selector.GetHandle("presentShareDialogWithPhotos:handler:");

        /// <summary>
        /// Resolved by class name once when the type is initialized. Static initializers run in
        /// textual order, and none of them reads another, so placing class_ptr last does not
        /// matter.
        /// </summary>
        private static readonly System.IntPtr class_ptr = Class.GetHandle("FBDialogs");

        /// <summary>
        /// Only handler is required. aParams and clientState may each be null and are then sent as
        /// nil. The returned FBAppCall is null when the native method returns nil.
        /// </summary>
        [Export ("presentMessageDialogWithOpenGraphActionParams:clientState:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (FBOpenGraphActionParams aParams, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            // The block literal lives in this method's stack frame. The pointer taken below stays
            // valid only until the method returns, which is why the native send and CleanupBlock
            // both happen inside this body.
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            // SetupBlock ties the block's invoke entry to the SDFBDialogAppCallCompletionHandler
            // trampoline and attaches the managed handler. When native code calls the block, the
            // trampoline forwards call, results and error to that delegate.
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr sends three pointer arguments after
            // receiver and selector: params, clientState and the block pointer.
            // Runtime.GetNSObject turns the returned handle into a managed FBAppCall, reusing an
            // existing wrapper for the same handle, and yields null for IntPtr.Zero.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithOpenGraphActionParamsClientStateHandler_Handle, aParams == null ? IntPtr.Zero : aParams.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            // CleanupBlock must come after the send, because the native side reads the block
            // during the call. It releases what SetupBlock attached to this stack copy.
            block_ptr_handler->CleanupBlock ();
            return ret;
        }

        /// <summary>
        /// The returned task completes only when the native side invokes the completion block. If
        /// that never happens, the task stays pending. The FBAppCall returned synchronously is
        /// discarded.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(FBOpenGraphActionParams aParams, NSDictionary clientState)
        {
            // The TaskCompletionSource is captured by the lambda below, which is the only place
            // the task is completed.
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (aParams, clientState,
                                 (call, results, error) => {
                // A non-null error takes priority: the task faults with NSErrorException wrapping
                // it, even if call or results are also set. Otherwise the task result bundles call
                // and results into one FBDialogAppCallResult.
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as the overload above, but the synchronous FBAppCall is assigned to result before
        /// the task completes. Callers can use it right away, and it is null when the native method
        /// returned nil.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(FBOpenGraphActionParams aParams, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// actionType and previewPropertyName are converted to native NSString handles.
        /// NSString.CreateNative maps a null string to IntPtr.Zero, so either may be null and is
        /// then sent as nil.
        /// </summary>
        [Export ("presentMessageDialogWithOpenGraphAction:actionType:previewPropertyName:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (IFBOpenGraphAction action, string actionType, string previewPropertyName, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            // These handles are created before the block is set up and released after the send.
            // That keeps them alive for the whole native call.
            var nsactionType = NSString.CreateNative (actionType);
            var nspreviewPropertyName = NSString.CreateNative (previewPropertyName);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Four pointer arguments follow receiver and selector: the action handle, the two
            // strings and the block. A null action is sent as nil rather than rejected.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithOpenGraphActionActionTypePreviewPropertyNameHandler_Handle, action == null ? IntPtr.Zero : action.Handle, nsactionType, nspreviewPropertyName, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            // ReleaseNative balances CreateNative for each string. Releasing before the send would
            // hand the native side freed strings, so this must stay after it.
            NSString.ReleaseNative (nsactionType);
            NSString.ReleaseNative (nspreviewPropertyName);
            return ret;
        }

        /// <summary>
        /// Task wrapper over the four-argument Open Graph action overload. The handler is always
        /// the lambda here, so the ArgumentNullException check in the called method cannot fire
        /// from this path.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(IFBOpenGraphAction action, string actionType, string previewPropertyName)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (action, actionType, previewPropertyName,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Exposes the synchronous FBAppCall through result while the task waits for the completion
        /// block. Exceptions thrown by the synchronous call propagate directly to the caller rather
        /// than through the task.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(IFBOpenGraphAction action, string actionType, string previewPropertyName, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (action, actionType, previewPropertyName,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Adds clientState to the Open Graph action overload. clientState may be null and is then
        /// sent as nil, and the string handling matches the four-argument form.
        /// </summary>
        [Export ("presentMessageDialogWithOpenGraphAction:actionType:previewPropertyName:clientState:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (IFBOpenGraphAction action, string actionType, string previewPropertyName, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsactionType = NSString.CreateNative (actionType);
            var nspreviewPropertyName = NSString.CreateNative (previewPropertyName);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Five pointer arguments: action, actionType, previewPropertyName, clientState and the
            // block. This wider signature is reached through ApiDefinition.Messaging.
            ret = Runtime.GetNSObject<FBAppCall> (ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithOpenGraphActionActionTypePreviewPropertyNameClientStateHandler_Handle, action == null ? IntPtr.Zero : action.Handle, nsactionType, nspreviewPropertyName, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            // Both native strings are released after the block cleanup. Either order works, as
            // long as both come after the send.
            NSString.ReleaseNative (nsactionType);
            NSString.ReleaseNative (nspreviewPropertyName);
            return ret;
        }

        /// <summary>
        /// Task form of the five-argument Open Graph action overload. An error in the callback
        /// faults the task, and otherwise call and results are paired in the result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(IFBOpenGraphAction action, string actionType, string previewPropertyName, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (action, actionType, previewPropertyName, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, with the synchronous FBAppCall returned through result. It may be null
        /// while the task is still pending.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(IFBOpenGraphAction action, string actionType, string previewPropertyName, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (action, actionType, previewPropertyName, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Photo-parameter overload with the same shape as the Open Graph parameters form: handler
        /// required, aParams and clientState may be null and become nil.
        /// </summary>
        [Export ("presentMessageDialogWithPhotoParams:clientState:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (FBPhotoParams aParams, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Three pointer arguments after the selector: photo params, clientState and the block.
            // No native strings or arrays are created here, so only the block needs cleanup
            // afterward.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithPhotoParamsClientStateHandler_Handle, aParams == null ? IntPtr.Zero : aParams.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            return ret;
        }

        /// <summary>
        /// Wraps the photo-parameter overload. The task completes from the completion block, not
        /// from the synchronous return.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(FBPhotoParams aParams, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Hands back the synchronous FBAppCall through result alongside the pending task.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(FBPhotoParams aParams, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// The managed UIImage array is copied into a new NSArray for the call. A null array is
        /// sent as nil, while an empty array, for example new UIImage[0], becomes an empty NSArray
        /// handle, not nil.
        /// </summary>
        [Export ("presentMessageDialogWithPhotos:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (UIImage[] photos, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            // NSArray.FromNSObjects builds the native array from each image's handle. The wrapper
            // is created before the block so it stays alive through the send.
            var nsa_photos = photos == null ? null : NSArray.FromNSObjects (photos);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Two pointer arguments follow the selector: the photo array handle, or zero, and the
            // block. The return handle becomes an FBAppCall, or null for nil.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithPhotosHandler_Handle, nsa_photos == null ? IntPtr.Zero : nsa_photos.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            // Disposing the managed NSArray wrapper drops its reference after the native call. Any
            // reference the native side took during the call is its own.
            if (nsa_photos != null)
                nsa_photos.Dispose ();
            return ret;
        }

        /// <summary>
        /// Task wrapper over the photos-only message overload. A null photos array reaches native
        /// code as nil.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(UIImage[] photos)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (photos,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, plus the synchronous FBAppCall in result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(UIImage[] photos, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (photos,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Photos plus clientState. The array conversion and disposal follow the photos-only
        /// overload, and clientState may be null.
        /// </summary>
        [Export ("presentMessageDialogWithPhotos:clientState:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (UIImage[] photos, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsa_photos = photos == null ? null : NSArray.FromNSObjects (photos);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Three pointer arguments: photo array, clientState and block.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithPhotosClientStateHandler_Handle, nsa_photos == null ? IntPtr.Zero : nsa_photos.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            if (nsa_photos != null)
                nsa_photos.Dispose ();
            return ret;
        }

        /// <summary>
        /// Task form of the photos-with-clientState overload. The error branch and the result
        /// pairing match the other message-dialog wrappers.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(UIImage[] photos, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (photos, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Returns the synchronous FBAppCall through result while the task waits for the block.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(UIImage[] photos, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (photos, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Link-share parameter overload. Unlike CanPresentMessageDialog with the same parameter
        /// type, a null aParams is not rejected here and is sent as nil.
        /// </summary>
        [Export ("presentMessageDialogWithParams:clientState:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (FBLinkShareParams aParams, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Three pointer arguments: link params, clientState and block. The FBAppCall wrapper
            // is null when the native method returns nil.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithParamsClientStateHandler_Handle, aParams == null ? IntPtr.Zero : aParams.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            return ret;
        }

        /// <summary>
        /// Task wrapper for the link-share parameters form. The synchronous FBAppCall is dropped.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(FBLinkShareParams aParams, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Exposes the synchronous FBAppCall via result before the completion block fires.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(FBLinkShareParams aParams, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Sends only a URL and the handler. A null url is passed as nil, and the handler null
        /// check is the only argument validation.
        /// </summary>
        [Export ("presentMessageDialogWithLink:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (NSUrl url, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Two pointer arguments after the selector, the URL handle and the block, through the
            // two-pointer msgSend helper.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithLinkHandler_Handle, url == null ? IntPtr.Zero : url.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            return ret;
        }

        /// <summary>
        /// Task wrapper over the link-only message overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(NSUrl url)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (url,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, returning the synchronous FBAppCall through result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(NSUrl url, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (url,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Adds a display name as a native string. A null name becomes IntPtr.Zero through
        /// CreateNative and is sent as nil.
        /// </summary>
        [Export ("presentMessageDialogWithLink:name:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (NSUrl url, string name, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsname = NSString.CreateNative (name);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Three pointer arguments: url, the name NSString and the block. The name handle is
            // released after the send.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithLinkNameHandler_Handle, url == null ? IntPtr.Zero : url.Handle, nsname, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            NSString.ReleaseNative (nsname);
            return ret;
        }

        /// <summary>
        /// Task wrapper for the link-and-name message overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(NSUrl url, string name)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (url, name,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above with the synchronous FBAppCall in result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(NSUrl url, string name, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (url, name,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// The widest message overload: three strings converted with CreateNative, each null
        /// becoming nil. url, picture and clientState are passed as handles or zero.
        /// </summary>
        [Export ("presentMessageDialogWithLink:name:caption:description:picture:clientState:handler:")]
        public unsafe static FBAppCall PresentMessageDialog (NSUrl url, string name, string caption, string description, NSUrl picture, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            // All three strings are created before the block, and each is released after the send.
            var nsname = NSString.CreateNative (name);
            var nscaption = NSString.CreateNative (caption);
            var nsdescription = NSString.CreateNative (description);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Seven pointer arguments after the selector, in native order: url, name, caption,
            // description, picture, clientState and block. Swapping two string arguments would
            // still compile, since all are IntPtr, but would send them to the wrong native
            // parameters.
            ret = Runtime.GetNSObject<FBAppCall> (ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selPresentMessageDialogWithLinkNameCaptionDescriptionPictureClientStateHandler_Handle, url == null ? IntPtr.Zero : url.Handle, nsname, nscaption, nsdescription, picture == null ? IntPtr.Zero : picture.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            // One ReleaseNative per CreateNative above.
            NSString.ReleaseNative (nsname);
            NSString.ReleaseNative (nscaption);
            NSString.ReleaseNative (nsdescription);
            return ret;
        }

        /// <summary>
        /// Task wrapper over the seven-argument message overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(NSUrl url, string name, string caption, string description, NSUrl picture, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentMessageDialog (url, name, caption, description, picture, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, with the synchronous FBAppCall returned through result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentMessageDialogAsync(NSUrl url, string name, string caption, string description, NSUrl picture, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentMessageDialog (url, name, caption, description, picture, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Presents the OS-level share sheet from viewController and returns the native BOOL
        /// directly. It uses FBOSIntegratedShareDialogHandler, not the app-call completion handler
        /// type used above.
        /// </summary>
        [Export ("presentOSIntegratedShareDialogModallyFrom:initialText:image:url:handler:")]
        public unsafe static bool PresentOSIntegratedShareDialogModally (UIViewController viewController, string initialText, UIImage image, NSUrl url, FBOSIntegratedShareDialogHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            // The initial text becomes a native string, and null is sent as nil. The single image
            // and url are passed as handles or zero.
            var nsinitialText = NSString.CreateNative (initialText);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            // A different trampoline is used because this handler's native signature carries a
            // result value and an error instead of call, results and error.
            block_handler.SetupBlock (Trampolines.SDFBOSIntegratedShareDialogHandler.Handler, handler);
            bool ret;
            // Five pointer arguments: viewController, initialText, image, url and block. The BOOL
            // return needs no wrapping, unlike the FBAppCall overloads.
            ret = ApiDefinition.Messaging.bool_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selPresentOSIntegratedShareDialogModallyFromInitialTextImageUrlHandler_Handle, viewController == null ? IntPtr.Zero : viewController.Handle, nsinitialText, image == null ? IntPtr.Zero : image.Handle, url == null ? IntPtr.Zero : url.Handle, (IntPtr) block_ptr_handler);
            block_ptr_handler->CleanupBlock ();
            NSString.ReleaseNative (nsinitialText);
            return ret;
        }

        /// <summary>
        /// The task's result is the FBOSIntegratedShareDialogResult passed to the handler, with no
        /// extra wrapper type. A non-null error faults the task with NSErrorException.
        /// </summary>
        public static System.Threading.Tasks.Task<FBOSIntegratedShareDialogResult> PresentOSIntegratedShareDialogModallyAsync(UIViewController viewController, string initialText, UIImage image, NSUrl url)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBOSIntegratedShareDialogResult> ();
            PresentOSIntegratedShareDialogModally (viewController, initialText, image, url,
                                 (result, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (result);
            });
            return tcs.Task;
        }

        /// <summary>
        /// _result receives the synchronous BOOL from the native call while the returned task waits
        /// for the handler.
        /// </summary>
        public static System.Threading.Tasks.Task<FBOSIntegratedShareDialogResult> PresentOSIntegratedShareDialogModallyAsync(UIViewController viewController, string initialText, UIImage image, NSUrl url, out bool _result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBOSIntegratedShareDialogResult> ();
            _result = PresentOSIntegratedShareDialogModally (viewController, initialText, image, url,
                                 (result, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (result);
            });
            return tcs.Task;
        }

        /// <summary>
        /// Multi-image and multi-URL form. Each array is copied into its own NSArray, and a null
        /// array becomes nil while an empty array becomes an empty NSArray.
        /// </summary>
        [Export ("presentOSIntegratedShareDialogModallyFrom:initialText:images:urls:handler:")]
        public unsafe static bool PresentOSIntegratedShareDialogModally (UIViewController viewController, string initialText, UIImage[] images, NSUrl[] urls, FBOSIntegratedShareDialogHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            // The string and both arrays are created up front and released or disposed only after
            // the send completes.
            var nsinitialText = NSString.CreateNative (initialText);
            var nsa_images = images == null ? null : NSArray.FromNSObjects (images);
            var nsa_urls = urls == null ? null : NSArray.FromNSObjects (urls);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBOSIntegratedShareDialogHandler.Handler, handler);
            bool ret;
            // Five pointer arguments: viewController, initialText, images array, urls array and
            // block, through a bool-returning helper.
            ret = ApiDefinition.Messaging.bool_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selPresentOSIntegratedShareDialogModallyFromInitialTextImagesUrlsHandler_Handle, viewController == null ? IntPtr.Zero : viewController.Handle, nsinitialText, nsa_images == null ? IntPtr.Zero : nsa_images.Handle, nsa_urls == null ? IntPtr.Zero : nsa_urls.Handle, (IntPtr) block_ptr_handler);
            block_ptr_handler->CleanupBlock ();
            NSString.ReleaseNative (nsinitialText);
            // Each array wrapper is disposed only if one was created. Null inputs produced no
            // wrapper and need nothing.
            if (nsa_images != null)
                nsa_images.Dispose ();
            if (nsa_urls != null)
                nsa_urls.Dispose ();
            return ret;
        }

        /// <summary>
        /// Task wrapper over the array-based OS share overload. The synchronous BOOL is discarded.
        /// </summary>
        public static System.Threading.Tasks.Task<FBOSIntegratedShareDialogResult> PresentOSIntegratedShareDialogModallyAsync(UIViewController viewController, string initialText, UIImage[] images, NSUrl[] urls)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBOSIntegratedShareDialogResult> ();
            PresentOSIntegratedShareDialogModally (viewController, initialText, images, urls,
                                 (result, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (result);
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, returning the synchronous BOOL through _result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBOSIntegratedShareDialogResult> PresentOSIntegratedShareDialogModallyAsync(UIViewController viewController, string initialText, UIImage[] images, NSUrl[] urls, out bool _result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBOSIntegratedShareDialogResult> ();
            _result = PresentOSIntegratedShareDialogModally (viewController, initialText, images, urls,
                                 (result, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (result);
            });
            return tcs.Task;
        }

        /// <summary>
        /// Adds an FBSession between the view controller and the text. A null session is sent as
        /// nil, and the rest matches the array overload.
        /// </summary>
        [Export ("presentOSIntegratedShareDialogModallyFrom:session:initialText:images:urls:handler:")]
        public unsafe static bool PresentOSIntegratedShareDialogModally (UIViewController viewController, FBSession session, string initialText, UIImage[] images, NSUrl[] urls, FBOSIntegratedShareDialogHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsinitialText = NSString.CreateNative (initialText);
            var nsa_images = images == null ? null : NSArray.FromNSObjects (images);
            var nsa_urls = urls == null ? null : NSArray.FromNSObjects (urls);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBOSIntegratedShareDialogHandler.Handler, handler);
            bool ret;
            // Six pointer arguments: viewController, session, initialText, images, urls and block.
            // The session sits second, matching the "From:session:" order of the selector.
            ret = ApiDefinition.Messaging.bool_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selPresentOSIntegratedShareDialogModallyFromSessionInitialTextImagesUrlsHandler_Handle, viewController == null ? IntPtr.Zero : viewController.Handle, session == null ? IntPtr.Zero : session.Handle, nsinitialText, nsa_images == null ? IntPtr.Zero : nsa_images.Handle, nsa_urls == null ? IntPtr.Zero : nsa_urls.Handle, (IntPtr) block_ptr_handler);
            block_ptr_handler->CleanupBlock ();
            // Native string release and array disposal follow the send, in the same order as the
            // sessionless array overload.
            NSString.ReleaseNative (nsinitialText);
            if (nsa_images != null)
                nsa_images.Dispose ();
            if (nsa_urls != null)
                nsa_urls.Dispose ();
            return ret;
        }

        /// <summary>
        /// Task wrapper for the session-aware OS share overload. The handler's result value becomes
        /// the task result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBOSIntegratedShareDialogResult> PresentOSIntegratedShareDialogModallyAsync(UIViewController viewController, FBSession session, string initialText, UIImage[] images, NSUrl[] urls)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBOSIntegratedShareDialogResult> ();
            PresentOSIntegratedShareDialogModally (viewController, session, initialText, images, urls,
                                 (result, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (result);
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, with the synchronous BOOL in _result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBOSIntegratedShareDialogResult> PresentOSIntegratedShareDialogModallyAsync(UIViewController viewController, FBSession session, string initialText, UIImage[] images, NSUrl[] urls, out bool _result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBOSIntegratedShareDialogResult> ();
            _result = PresentOSIntegratedShareDialogModally (viewController, session, initialText, images, urls,
                                 (result, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (result);
            });
            return tcs.Task;
        }

        /// <summary>
        /// Share-dialog twin of the link-share parameters message overload. Null aParams and
        /// clientState go to native code as nil, and only handler is checked.
        /// </summary>
        [Export ("presentShareDialogWithParams:clientState:handler:")]
        public unsafe static FBAppCall PresentShareDialog (FBLinkShareParams aParams, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Three pointer arguments: params, clientState and block. The returned handle becomes
            // an FBAppCall, or null for nil.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithParamsClientStateHandler_Handle, aParams == null ? IntPtr.Zero : aParams.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            return ret;
        }

        /// <summary>
        /// Task wrapper for the link-share parameters share overload. It completes only when the
        /// completion block runs.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(FBLinkShareParams aParams, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, returning the synchronous FBAppCall through result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(FBLinkShareParams aParams, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Link-only share overload. link may be null and is then sent as nil.
        /// </summary>
        [Export ("presentShareDialogWithLink:handler:")]
        public unsafe static FBAppCall PresentShareDialog (NSUrl link, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Two pointer arguments after the selector: the link handle and the block.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithLinkHandler_Handle, link == null ? IntPtr.Zero : link.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            return ret;
        }

        /// <summary>
        /// Task wrapper for the link-only share overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(NSUrl link)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (link,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, with the synchronous FBAppCall in result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(NSUrl link, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (link,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Link plus name. The name is converted with CreateNative, and null becomes nil.
        /// </summary>
        [Export ("presentShareDialogWithLink:name:handler:")]
        public unsafe static FBAppCall PresentShareDialog (NSUrl link, string name, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsname = NSString.CreateNative (name);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Three pointer arguments: link, name string and block. The name handle is released
            // after cleanup.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithLinkNameHandler_Handle, link == null ? IntPtr.Zero : link.Handle, nsname, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            NSString.ReleaseNative (nsname);
            return ret;
        }

        /// <summary>
        /// Task wrapper for the link-and-name share overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(NSUrl link, string name)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (link, name,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, returning the synchronous FBAppCall through result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(NSUrl link, string name, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (link, name,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Widest share overload, mirroring the seven-argument message form with link in place of
        /// url. Each string may be null.
        /// </summary>
        [Export ("presentShareDialogWithLink:name:caption:description:picture:clientState:handler:")]
        public unsafe static FBAppCall PresentShareDialog (NSUrl link, string name, string caption, string description, NSUrl picture, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsname = NSString.CreateNative (name);
            var nscaption = NSString.CreateNative (caption);
            var nsdescription = NSString.CreateNative (description);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Seven pointer arguments in native order: link, name, caption, description, picture,
            // clientState and block. All are IntPtr, so the compiler cannot catch a reordering.
            ret = Runtime.GetNSObject<FBAppCall> (ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithLinkNameCaptionDescriptionPictureClientStateHandler_Handle, link == null ? IntPtr.Zero : link.Handle, nsname, nscaption, nsdescription, picture == null ? IntPtr.Zero : picture.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            // Each native string is released exactly once, after the send.
            NSString.ReleaseNative (nsname);
            NSString.ReleaseNative (nscaption);
            NSString.ReleaseNative (nsdescription);
            return ret;
        }

        /// <summary>
        /// Task wrapper for the seven-argument share overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(NSUrl link, string name, string caption, string description, NSUrl picture, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (link, name, caption, description, picture, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, with the synchronous FBAppCall returned through result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(NSUrl link, string name, string caption, string description, NSUrl picture, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (link, name, caption, description, picture, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Photo-parameter share overload: handler required, and aParams and clientState sent as
        /// nil when null.
        /// </summary>
        [Export ("presentShareDialogWithPhotoParams:clientState:handler:")]
        public unsafe static FBAppCall PresentShareDialog (FBPhotoParams aParams, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Three pointer arguments: photo params, clientState and block.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithPhotoParamsClientStateHandler_Handle, aParams == null ? IntPtr.Zero : aParams.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            return ret;
        }

        /// <summary>
        /// Task wrapper for the photo-parameter share overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(FBPhotoParams aParams, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, returning the synchronous FBAppCall through result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(FBPhotoParams aParams, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Photos-only share overload. The UIImage array becomes a temporary NSArray, or nil when
        /// the array is null.
        /// </summary>
        [Export ("presentShareDialogWithPhotos:handler:")]
        public unsafe static FBAppCall PresentShareDialog (UIImage[] photos, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsa_photos = photos == null ? null : NSArray.FromNSObjects (photos);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Two pointer arguments: photo array handle and block.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithPhotosHandler_Handle, nsa_photos == null ? IntPtr.Zero : nsa_photos.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            // The temporary array wrapper is disposed after the send, and only when one was
            // created.
            if (nsa_photos != null)
                nsa_photos.Dispose ();
            return ret;
        }

        /// <summary>
        /// Task wrapper for the photos-only share overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(UIImage[] photos)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (photos,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, with the synchronous FBAppCall in result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(UIImage[] photos, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (photos,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Photos plus clientState for the share dialog. The array lifecycle matches the
        /// photos-only form.
        /// </summary>
        [Export ("presentShareDialogWithPhotos:clientState:handler:")]
        public unsafe static FBAppCall PresentShareDialog (UIImage[] photos, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsa_photos = photos == null ? null : NSArray.FromNSObjects (photos);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Three pointer arguments: photo array, clientState and block.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithPhotosClientStateHandler_Handle, nsa_photos == null ? IntPtr.Zero : nsa_photos.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            if (nsa_photos != null)
                nsa_photos.Dispose ();
            return ret;
        }

        /// <summary>
        /// Task wrapper for the photos-with-clientState share overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(UIImage[] photos, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (photos, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, returning the synchronous FBAppCall through result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(UIImage[] photos, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (photos, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Open Graph parameters share overload. Null aParams is sent as nil, consistent with
        /// CanPresentShareDialog for the same type, which also accepts null.
        /// </summary>
        [Export ("presentShareDialogWithOpenGraphActionParams:clientState:handler:")]
        public unsafe static FBAppCall PresentShareDialog (FBOpenGraphActionParams aParams, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Three pointer arguments: params, clientState and block.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithOpenGraphActionParamsClientStateHandler_Handle, aParams == null ? IntPtr.Zero : aParams.Handle, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            return ret;
        }

        /// <summary>
        /// Task wrapper for the Open Graph parameters share overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(FBOpenGraphActionParams aParams, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, with the synchronous FBAppCall in result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(FBOpenGraphActionParams aParams, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (aParams, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Share twin of the four-argument Open Graph action message overload. Both strings go
        /// through CreateNative and ReleaseNative, and action may be null.
        /// </summary>
        [Export ("presentShareDialogWithOpenGraphAction:actionType:previewPropertyName:handler:")]
        public unsafe static FBAppCall PresentShareDialog (IFBOpenGraphAction action, string actionType, string previewPropertyName, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsactionType = NSString.CreateNative (actionType);
            var nspreviewPropertyName = NSString.CreateNative (previewPropertyName);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Four pointer arguments: action, actionType, previewPropertyName and block.
            ret = Runtime.GetNSObject<FBAppCall> (Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithOpenGraphActionActionTypePreviewPropertyNameHandler_Handle, action == null ? IntPtr.Zero : action.Handle, nsactionType, nspreviewPropertyName, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            // Strings are released only after the send and the block cleanup.
            NSString.ReleaseNative (nsactionType);
            NSString.ReleaseNative (nspreviewPropertyName);
            return ret;
        }

        /// <summary>
        /// Task wrapper for the four-argument Open Graph action share overload.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(IFBOpenGraphAction action, string actionType, string previewPropertyName)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (action, actionType, previewPropertyName,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, returning the synchronous FBAppCall through result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(IFBOpenGraphAction action, string actionType, string previewPropertyName, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (action, actionType, previewPropertyName,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Adds clientState to the Open Graph action share overload. It may be null and is then
        /// sent as nil.
        /// </summary>
        [Export ("presentShareDialogWithOpenGraphAction:actionType:previewPropertyName:clientState:handler:")]
        public unsafe static FBAppCall PresentShareDialog (IFBOpenGraphAction action, string actionType, string previewPropertyName, NSDictionary clientState, FBDialogAppCallCompletionHandler handler)
        {
            if (handler == null)
                throw new ArgumentNullException ("handler");
            var nsactionType = NSString.CreateNative (actionType);
            var nspreviewPropertyName = NSString.CreateNative (previewPropertyName);
            BlockLiteral *block_ptr_handler;
            BlockLiteral block_handler;
            block_handler = new BlockLiteral ();
            block_ptr_handler = &block_handler;
            block_handler.SetupBlock (Trampolines.SDFBDialogAppCallCompletionHandler.Handler, handler);
            FBAppCall ret;
            // Five pointer arguments: action, actionType, previewPropertyName, clientState and
            // block, through the wider ApiDefinition.Messaging helper.
            ret = Runtime.GetNSObject<FBAppCall> (ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr (class_ptr, selPresentShareDialogWithOpenGraphActionActionTypePreviewPropertyNameClientStateHandler_Handle, action == null ? IntPtr.Zero : action.Handle, nsactionType, nspreviewPropertyName, clientState == null ? IntPtr.Zero : clientState.Handle, (IntPtr) block_ptr_handler));
            block_ptr_handler->CleanupBlock ();
            // Both native strings are released after the call, balancing the two CreateNative
            // calls above.
            NSString.ReleaseNative (nsactionType);
            NSString.ReleaseNative (nspreviewPropertyName);
            return ret;
        }

        /// <summary>
        /// Task wrapper for the five-argument Open Graph action share overload. An error faults the
        /// task, and otherwise call and results form the result.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(IFBOpenGraphAction action, string actionType, string previewPropertyName, NSDictionary clientState)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            PresentShareDialog (action, actionType, previewPropertyName, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }

        /// <summary>
        /// Same as above, with the synchronous FBAppCall assigned to result before the task
        /// completes.
        /// </summary>
        public static System.Threading.Tasks.Task<FBDialogAppCallResult> PresentShareDialogAsync(IFBOpenGraphAction action, string actionType, string previewPropertyName, NSDictionary clientState, out FBAppCall result)
        {
            var tcs = new System.Threading.Tasks.TaskCompletionSource<FBDialogAppCallResult> ();
            result = PresentShareDialog (action, actionType, previewPropertyName, clientState,
                                 (call, results, error) => {
                if (error != null)
                    tcs.SetException (new NSErrorException (error));
                else
                    tcs.SetResult (new FBDialogAppCallResult (call, results));
            });
            return tcs.Task;
        }
    }
}
