/*
 * Wraps the native FBTooltipView class, a UIView that shows a tagline and message in a chosen
 * colour style. Instances are built empty, from a frame, or from tagline, message and style. The
 * tooltip is then shown relative to a view, and Dismiss hides it. Each member branches on
 * IsDirectBinding and sends an Objective-C message through a selector handle cached in a static
 * field. Strings are marshalled into temporary native NSString handles that are released right
 * after each call. The enum values for colour style and arrow direction travel to native code as
 * unsigned 32-bit integers.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
    /// <summary>
    /// Registration under the native name FBTooltipView lets the runtime create this managed type
    /// for native tooltip instances.
    /// </summary>
    [Register("FBTooltipView", true)]
    public class FBTooltipView : UIView {
        #region Constructors

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        public FBTooltipView () : base (NSObjectFlag.Empty)
        {
            // Only types defined in this binding's assembly send messages straight to the handle;
            // subclasses from other assemblies use objc_msgSendSuper so the native implementation
            // of this class is reached.
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, global::MonoTouch.ObjCRuntime.Selector.Init), "init");
            } else {
                InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, global::MonoTouch.ObjCRuntime.Selector.Init), "init");
            }
        }
        
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("initWithCoder:")]
        public FBTooltipView (NSCoder coder) : base (NSObjectFlag.Empty)
        {
            // This type does not support NSCoding, so any attempt to decode it, such as loading
            // from an interface file, throws InvalidOperationException.
            throw new InvalidOperationException ("Type does not conform to NSCoding");
        }
        
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        public FBTooltipView (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }
        
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        public FBTooltipView (IntPtr handle) : base (handle)
        {
            // Wrapping an existing native handle sends no init message, but the dispatch flag
            // still has to be set for later calls.
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
        }
        #endregion

        /// <summary>
        /// The native class is looked up by name once, and ClassHandle returns the cached handle
        /// for every instance.
        /// </summary>
        static readonly IntPtr class_ptr = Class.GetHandle ("FBTooltipView");

        public override IntPtr ClassHandle { get { return class_ptr; } }

        [Export ("initWithFrame:")]
        public FBTooltipView (RectangleF frame) : base (NSObjectFlag.Empty)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                // The frame is passed by value as a RectangleF through the matching send variant,
                // so no managed object needs to be kept alive for it.
                InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend_RectangleF (this.Handle, selInitWithFrame_Handle, frame), "initWithFrame:");
            } else {
                InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper_RectangleF (this.SuperHandle, selInitWithFrame_Handle, frame), "initWithFrame:");
            }
        }

        [Export ("initWithTagline:message:colorStyle:")]
        public FBTooltipView (string tagline, string message, FBTooltipColorStyle colorStyle) : base (NSObjectFlag.Empty)
        {
            // Both strings are turned into native NSString handles before the init message,
            // because the native initializer takes object pointers, not managed strings.
            IntPtr native_tagline = NSString.CreateNative (tagline);
            IntPtr native_message = NSString.CreateNative (message);
            IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                // The colour style is cast to uint because the native initializer takes it as an
                // unsigned 32-bit value, using the three-argument send helper from
                // ApiDefinition.Messaging.
                InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr_UInt32 (this.Handle, selInitWithTaglineMessageColorStyle_Handle, native_tagline, native_message, (uint) colorStyle), "initWithTagline:message:colorStyle:");
            } else {
                InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr_UInt32 (this.SuperHandle, selInitWithTaglineMessageColorStyle_Handle, native_tagline, native_message, (uint) colorStyle), "initWithTagline:message:colorStyle:");
            }
            // Both native strings are released only after InitializeHandle returns, so they stay
            // valid for the whole init message.
            NSString.ReleaseNative (native_tagline);
            NSString.ReleaseNative (native_message);
        }
        
        private static readonly IntPtr selColorStyleHandle = new Selector ("colorStyle").Handle;

        public virtual FBTooltipColorStyle ColorStyle {
            [Export ("colorStyle", ArgumentSemantic.Assign)]
            get {
                if (IsDirectBinding) {
                    // The raw unsigned 32-bit result is cast straight back to FBTooltipColorStyle,
                    // with no check that it is a defined member of the enum.
                    return (FBTooltipColorStyle) global::MonoTouch.ObjCRuntime.Messaging.UInt32_objc_msgSend (this.Handle, FBTooltipView.selColorStyleHandle);
                } else {
                    return (FBTooltipColorStyle) global::MonoTouch.ObjCRuntime.Messaging.UInt32_objc_msgSendSuper (this.SuperHandle, FBTooltipView.selColorStyleHandle);
                }
            }
            [Export ("setColorStyle:", ArgumentSemantic.Assign)]
            set {
                if (IsDirectBinding) {
                    // The setter uses the same uint encoding as the initializer, so a value read
                    // from ColorStyle can be written back unchanged.
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_UInt32 (this.Handle, selSetColorStyle_Handle, (uint) value);
                } else {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_UInt32 (this.SuperHandle, selSetColorStyle_Handle, (uint) value);
                }
            }
        }

        private static readonly IntPtr selDisplayDurationHandle = new Selector ("displayDuration").Handle;

        public virtual double DisplayDuration {
            [Export ("displayDuration", ArgumentSemantic.Assign)]
            get {
                if (IsDirectBinding) {
                    // The duration is exchanged as a plain double through the Double send
                    // variants, with no conversion in managed code.
                    return global::MonoTouch.ObjCRuntime.Messaging.Double_objc_msgSend (this.Handle, FBTooltipView.selDisplayDurationHandle);
                } else {
                    return global::MonoTouch.ObjCRuntime.Messaging.Double_objc_msgSendSuper (this.SuperHandle, FBTooltipView.selDisplayDurationHandle);
                }
            }
            [Export ("setDisplayDuration:", ArgumentSemantic.Assign)]
            set {
                if (IsDirectBinding) {
                    // No range check is applied, so any double, including zero or a negative
                    // number, is sent to setDisplayDuration: as given.
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_Double (this.Handle, selSetDisplayDuration_Handle, value);
                } else {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_Double (this.SuperHandle, selSetDisplayDuration_Handle, value);
                }
            }
        }

        private static readonly IntPtr selMessageHandle = new Selector ("message").Handle;

        public virtual string Message {
            [Export ("message", ArgumentSemantic.Retain)]
            get {
                if (IsDirectBinding) {
                    // FromHandle converts the returned NSString handle into a managed string on
                    // each read; nothing is cached in managed fields.
                    return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, FBTooltipView.selMessageHandle));
                } else {
                    return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, FBTooltipView.selMessageHandle));
                }
            }
            [Export ("setMessage:", ArgumentSemantic.Retain)]
            set {
                // The managed string is converted to a native NSString for the message and
                // released right after, so the native handle lasts only as long as this call.
                IntPtr str = NSString.CreateNative (value);
                if (IsDirectBinding) {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetMessage_Handle, str);
                } else {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetMessage_Handle, str);
                }
                // Release happens after both branches, so it runs whichever dispatch path sent the
                // message.
                NSString.ReleaseNative (str);
            }
        }

        private static readonly IntPtr selTaglineHandle = new Selector ("tagline").Handle;

        public virtual string Tagline {
            [Export ("tagline", ArgumentSemantic.Retain)]
            get {
                if (IsDirectBinding) {
                    return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, FBTooltipView.selTaglineHandle));
                } else {
                    return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, FBTooltipView.selTaglineHandle));
                }
            }
            [Export ("setTagline:", ArgumentSemantic.Retain)]
            set {
                IntPtr str = NSString.CreateNative (value);
                if (IsDirectBinding) {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetTagline_Handle, str);
                } else {
                    global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetTagline_Handle, str);
                }
                NSString.ReleaseNative (str);
            }
        }

        private static readonly IntPtr selDismissHandle = new Selector ("dismiss").Handle;

        [Export ("dismiss")]
        public virtual void Dismiss ()
        {
            if (IsDirectBinding) {
                // Dismiss takes no arguments and sends only the selector, so it needs no
                // marshalling or release steps.
                global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (this.Handle, selDismissHandle);
            } else {
                global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper (this.SuperHandle, selDismissHandle);
            }
        }

        [Export ("presentFromView:")]
        public virtual void PresentFromView (UIView anchorView)
        {
            // A null anchor view is rejected before any message is sent, because its Handle is
            // read to build the call.
            if (anchorView == null)
                throw new ArgumentNullException ("anchorView");
            if (IsDirectBinding) {
                global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selPresentFromView_Handle, anchorView.Handle);
            } else {
                global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selPresentFromView_Handle, anchorView.Handle);
            }
        }

        /// <summary>
        /// This overload shares the name PresentFromView with the one-argument method but sends
        /// presentInView:withArrowPosition:direction:, passing the PointF by value and the arrow
        /// direction as a uint.
        /// </summary>
        [Export ("presentInView:withArrowPosition:direction:")]
        public virtual void PresentFromView (UIView view, PointF arrowPosition, FBTooltipViewArrowDirection arrowDirection)
        {
            if (view == null)
                throw new ArgumentNullException ("view");
            if (IsDirectBinding) {
                // The view handle, point and direction need a send helper with this exact argument
                // shape, which is why it comes from ApiDefinition.Messaging.
                global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr_PointF_UInt32 (this.Handle, selPresentInViewWithArrowPositionDirection_Handle, view.Handle, arrowPosition, (uint) arrowDirection);
            } else {
                global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_PointF_UInt32 (this.SuperHandle, selPresentInViewWithArrowPositionDirection_Handle, view.Handle, arrowPosition, (uint) arrowDirection);
            }
        }

        /// <summary>
        /// The remaining selectors for setters, initializers and the presentation methods are
        /// cached once per type, the same way as the getter selectors above.
        /// </summary>
        private static readonly IntPtr selSetColorStyle_Handle = new Selector ("setColorStyle:").Handle;

        private static readonly IntPtr selSetDisplayDuration_Handle = new Selector ("setDisplayDuration:").Handle;

        private static readonly IntPtr selSetMessage_Handle = new Selector ("setMessage:").Handle;

        private static readonly IntPtr selSetTagline_Handle = new Selector ("setTagline:").Handle;

        private static readonly IntPtr selInitWithFrame_Handle = new Selector ("initWithFrame:").Handle;

        /// <summary>
        /// This selector takes three arguments, matching the tagline, message and style passed by
        /// the three-argument constructor.
        /// </summary>
        private static readonly IntPtr selInitWithTaglineMessageColorStyle_Handle = new Selector ("initWithTagline:message:colorStyle:").Handle;

        private static readonly IntPtr selPresentFromView_Handle = new Selector ("presentFromView:").Handle;

        private static readonly IntPtr selPresentInViewWithArrowPositionDirection_Handle = new Selector ("presentInView:withArrowPosition:direction:").Handle;
    }
}
