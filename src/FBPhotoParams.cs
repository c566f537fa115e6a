/*
 * Wraps the native FBPhotoParams Objective-C class so managed code can create one from an array of
 * UIImage objects and then read or change its photos, friends, place and data-failure flag. Every
 * constructor and accessor first picks a dispatch path from IsDirectBinding. It then sends an
 * Objective-C message, using selector handles cached in static fields. The three array and object
 * properties convert between managed arrays and NSArray handles. When the newer reference-count
 * mode is off, they also keep the last managed value in a private field, and Dispose clears those
 * fields once the native handle is gone.
 */
using System;
using System.ComponentModel;

using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
    /// <summary>
    /// Registers the class under the native name FBPhotoParams so the runtime maps that Objective-C
    /// class to this managed type.
    /// </summary>
    [Register("FBPhotoParams", true)]
    public class FBPhotoParams : FBDialogsParams {
        #region Constructors

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        public FBPhotoParams () : base (NSObjectFlag.Empty)
        {
            // IsDirectBinding is true only when the runtime type is defined in this binding's own
            // assembly; a subclass from another assembly gets false and every message below goes
            // through objc_msgSendSuper to the superclass implementation instead.
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, global::MonoTouch.ObjCRuntime.Selector.Init), "init");
            } else {
                InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::MonoTouch.ObjCRuntime.Selector.Init), "init");
            }
        }
        
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("initWithCoder:")]
        public FBPhotoParams (NSCoder coder) : base (NSObjectFlag.Empty)
        {
            // Decoding from an NSCoder is refused outright, so unarchiving this type always fails
            // with InvalidOperationException.
            throw new InvalidOperationException ("Type does not conform to NSCoding");
        }
        
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        public FBPhotoParams (NSObjectFlag t) : base (t)
        {
            // The flag must be set even when no init message is sent, because every later property
            // access branches on it.
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }
        
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        public FBPhotoParams (IntPtr handle) : base (handle)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }
        #endregion
        [Export ("initWithPhotos:")]
        public FBPhotoParams (UIImage[] Photos) : base (NSObjectFlag.Empty)
        {
            // A null photo array is passed to the native init as a zero handle rather than
            // rejected, unlike the Photos setter, which throws on null.
            NSArray native_Photos = Photos == null ? null : NSArray.FromNSObjects (Photos);
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, selInitWithPhotos_Handle, native_Photos == null ? IntPtr.Zero : native_Photos.Handle), "initWithPhotos:");
            } else {
                InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, selInitWithPhotos_Handle, native_Photos == null ? IntPtr.Zero : native_Photos.Handle), "initWithPhotos:");
            }
            // The temporary NSArray wrapper is only needed for the duration of the init message,
            // so it is disposed as soon as the call returns.
            if (native_Photos != null)
                native_Photos.Dispose ();
        }

        /// <summary>
        /// Selector handles are looked up once per type in static fields so each property access
        /// avoids registering the selector name again.
        /// </summary>
        private static readonly IntPtr selDataFailuresFatalHandle = new Selector ("dataFailuresFatal").Handle;
        public virtual bool DataFailuresFatal {
            [Export ("dataFailuresFatal", ArgumentSemantic.Assign)]
            get {
                if (IsDirectBinding) {
                    return global::MonoTouch.ObjCRuntime.Messaging.bool_objc_msgSend (this.Handle, FBPhotoParams.selDataFailuresFatalHandle);
                } else {
                    return global::MonoTouch.ObjCRuntime.Messaging.bool_objc_msgSendSuper (this.SuperHandle, FBPhotoParams.selDataFailuresFatalHandle);
                }
            }
            [Export ("setDataFailuresFatal:", ArgumentSemantic.Assign)]
            set {
                if (IsDirectBinding) {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_bool (this.Handle, FBPhotoParams.selSetDataFailuresFatal_Handle, value);
                } else {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, FBPhotoParams.selSetDataFailuresFatal_Handle, value);
                }
            }
        }

        private static readonly IntPtr selFriendsHandle = new Selector ("friends").Handle;
        public virtual NSObject[] Friends {
            [Export ("friends", ArgumentSemantic.Retain)]
            get {
                NSObject[] ret;
                if (IsDirectBinding) {
                    // ArrayFromHandle turns the returned NSArray handle into a managed array,
                    // wrapping each element as an NSObject.
                    ret = NSArray.ArrayFromHandle<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, FBPhotoParams.selFriendsHandle));
                } else {
                    ret = NSArray.ArrayFromHandle<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, FBPhotoParams.selFriendsHandle));
                }
                // Under the older reference-count mode the managed array is stored in a field, so
                // the wrappers stay reachable from this object as long as it lives.
                if (!NSObject.IsNewRefcountEnabled ())
                    __mt_Friends_var = ret;
                return ret;
            }
            [Export ("setFriends:", ArgumentSemantic.Retain)]
            set {
                // Null is rejected here, so Friends can be replaced but never cleared by assigning
                // null.
                if (value == null)
                    throw new ArgumentNullException ("value");
                // The managed array is copied into a fresh NSArray just for the message; for
                // example, three friend objects become a three-element NSArray whose handle is
                // passed to setFriends: and then disposed.
                NSArray nsarray = NSArray.FromNSObjects (value);
                if (IsDirectBinding) {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, FBPhotoParams.selSetFriends_Handle, nsarray.Handle);
                } else {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, FBPhotoParams.selSetFriends_Handle, nsarray.Handle);
                }
                nsarray.Dispose ();
                // The value the caller passed is cached, not the NSArray, which has already been
                // disposed at this point.
                if (!NSObject.IsNewRefcountEnabled ())
                    __mt_Friends_var = value;
            }
        }

        private static readonly IntPtr selPhotosHandle = new Selector ("photos").Handle;
        public virtual UIImage[] Photos {
            [Export ("photos", ArgumentSemantic.Retain)]
            get {
                UIImage[] ret;
                if (IsDirectBinding) {
                    ret = NSArray.ArrayFromHandle<UIImage> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, FBPhotoParams.selPhotosHandle));
                } else {
                    ret = NSArray.ArrayFromHandle<UIImage> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, FBPhotoParams.selPhotosHandle));
                }
                if (!NSObject.IsNewRefcountEnabled ())
                    __mt_Photos_var = ret;
                return ret;
            }
            [Export ("setPhotos:", ArgumentSemantic.Retain)]
            set {
                if (value == null)
                    throw new ArgumentNullException ("value");
                NSArray nsarray = NSArray.FromNSObjects (value);
                if (IsDirectBinding) {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, FBPhotoParams.selSetPhotos_Handle, nsarray.Handle);
                } else {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, FBPhotoParams.selSetPhotos_Handle, nsarray.Handle);
                }
                nsarray.Dispose ();
                if (!NSObject.IsNewRefcountEnabled ())
                    __mt_Photos_var = value;
            }
        }

        private static readonly IntPtr selPlaceHandle = new Selector ("place").Handle;
        public virtual NSObject Place {
            [Export ("place", ArgumentSemantic.Retain)]
            get {
                NSObject ret;
                if (IsDirectBinding) {
                    // GetNSObject returns the managed wrapper for the native object handle that
                    // the place message returns.
                    ret = Runtime.GetNSObject<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, FBPhotoParams.selPlaceHandle));
                } else {
                    ret = Runtime.GetNSObject<NSObject> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, FBPhotoParams.selPlaceHandle));
                }
                if (!NSObject.IsNewRefcountEnabled ())
                    __mt_Place_var = ret;
                return ret;
            }
            [Export ("setPlace:", ArgumentSemantic.Retain)]
            set {
                // As with the array setters, Place cannot be set to null, and an
                // ArgumentNullException is thrown before any message is sent.
                if (value == null)
                    throw new ArgumentNullException ("value");
                if (IsDirectBinding) {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, FBPhotoParams.selSetPlace_Handle, value.Handle);
                } else {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, FBPhotoParams.selSetPlace_Handle, value.Handle);
                }
                if (!NSObject.IsNewRefcountEnabled ())
                    __mt_Place_var = value;
            }
        }

        /// <summary>
        /// The native class handle is resolved by name once and returned by ClassHandle for every
        /// instance.
        /// </summary>
        static readonly IntPtr class_ptr = Class.GetHandle ("FBPhotoParams");

        public override IntPtr ClassHandle { get { return class_ptr; } }

        /// <summary>
        /// Setter selectors are kept apart from the getter selectors but cached the same way; each
        /// matches the set message used in its property.
        /// </summary>
        private static readonly IntPtr selSetDataFailuresFatal_Handle = new Selector ("setDataFailuresFatal:").Handle;

        private static readonly IntPtr selSetFriends_Handle = new Selector ("setFriends:").Handle;

        private static readonly IntPtr selSetPhotos_Handle = new Selector ("setPhotos:").Handle;

        private static readonly IntPtr selSetPlace_Handle = new Selector ("setPlace:").Handle;

        private static readonly IntPtr selInitWithPhotos_Handle = new Selector ("initWithPhotos:").Handle;


        
        #region Autogenerated fields for properties
        /// <summary>
        /// These fields only hold references to the last managed values when the older
        /// reference-count mode is active; nothing reads them back.
        /// </summary>
        object __mt_Friends_var;
        object __mt_Photos_var;
        object __mt_Place_var;
        #endregion

        protected override void Dispose (bool disposing)
        {
            // The base class is disposed first, so the handle check below sees the state after
            // disposal.
            base.Dispose (disposing);
            // The cached wrappers are dropped only once the native handle is zero, which lets them
            // be collected together with this object.
            if (this.Handle == IntPtr.Zero) {
                __mt_Friends_var = null;
                __mt_Photos_var = null;
                __mt_Place_var = null;
            }
        }
    }
}
