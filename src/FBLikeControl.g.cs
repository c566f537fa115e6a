using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	// The bound class that the FBLikeControl API definition describes.
	[Register ("FBLikeControl", true)]
	public class FBLikeControl : UIControl {
		static readonly IntPtr selObjectIDHandle = Selector.GetHandle ("objectID");
		static readonly IntPtr selSetObjectID_Handle = Selector.GetHandle ("setObjectID:");
		static readonly IntPtr selLikeControlStyleHandle = Selector.GetHandle ("likeControlStyle");
		static readonly IntPtr selSetLikeControlStyle_Handle = Selector.GetHandle ("setLikeControlStyle:");
		static readonly IntPtr selPreferredMaxLayoutWidthHandle = Selector.GetHandle ("preferredMaxLayoutWidth");
		static readonly IntPtr selSetPreferredMaxLayoutWidth_Handle = Selector.GetHandle ("setPreferredMaxLayoutWidth:");
		static readonly IntPtr selLikeControlAuxiliaryPositionHandle = Selector.GetHandle ("likeControlAuxiliaryPosition");
		static readonly IntPtr selSetLikeControlAuxiliaryPosition_Handle = Selector.GetHandle ("setLikeControlAuxiliaryPosition:");
		static readonly IntPtr selLikeControlHorizontalAlignmentHandle = Selector.GetHandle ("likeControlHorizontalAlignment");
		static readonly IntPtr selSetLikeControlHorizontalAlignment_Handle = Selector.GetHandle ("setLikeControlHorizontalAlignment:");
		static readonly IntPtr selForegroundColorHandle = Selector.GetHandle ("foregroundColor");
		static readonly IntPtr selSetForegroundColor_Handle = Selector.GetHandle ("setForegroundColor:");
		static readonly IntPtr selIsSoundEnabledHandle = Selector.GetHandle ("isSoundEnabled");
		static readonly IntPtr selSetSoundEnabled_Handle = Selector.GetHandle ("setSoundEnabled:");
		static readonly IntPtr class_ptr = Class.GetHandle ("FBLikeControl");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLikeControl () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLikeControl (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLikeControl (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBLikeControl (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		public virtual string ObjectId {
			[Export ("objectID", ArgumentSemantic.Copy)]
			get {
				if (IsDirectBinding)
					return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (this.Handle, selObjectIDHandle));
				return NSString.FromHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selObjectIDHandle));
			}
			[Export ("setObjectID:", ArgumentSemantic.Copy)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				var nsvalue = NSString.CreateNative (value);
				if (IsDirectBinding)
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetObjectID_Handle, nsvalue);
				else
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetObjectID_Handle, nsvalue);
				NSString.ReleaseNative (nsvalue);
			}
		}

		public virtual FBLikeControlStyle LikeControlStyle {
			[Export ("likeControlStyle", ArgumentSemantic.Assign)]
			get {
				if (IsDirectBinding)
					return (FBLikeControlStyle) Messaging.UInt32_objc_msgSend (this.Handle, selLikeControlStyleHandle);
				return (FBLikeControlStyle) Messaging.UInt32_objc_msgSendSuper (this.SuperHandle, selLikeControlStyleHandle);
			}
			[Export ("setLikeControlStyle:", ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding)
					Messaging.void_objc_msgSend_UInt32 (this.Handle, selSetLikeControlStyle_Handle, (uint) value);
				else
					Messaging.void_objc_msgSendSuper_UInt32 (this.SuperHandle, selSetLikeControlStyle_Handle, (uint) value);
			}
		}

		public virtual float PreferredMaxLayoutWidth {
			[Export ("preferredMaxLayoutWidth", ArgumentSemantic.Assign)]
			get {
				if (IsDirectBinding)
					return ApiDefinition.Messaging.float_objc_msgSend (this.Handle, selPreferredMaxLayoutWidthHandle);
				return ApiDefinition.Messaging.float_objc_msgSendSuper (this.SuperHandle, selPreferredMaxLayoutWidthHandle);
			}
			[Export ("setPreferredMaxLayoutWidth:", ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding)
					ApiDefinition.Messaging.void_objc_msgSend_float (this.Handle, selSetPreferredMaxLayoutWidth_Handle, value);
				else
					ApiDefinition.Messaging.void_objc_msgSendSuper_float (this.SuperHandle, selSetPreferredMaxLayoutWidth_Handle, value);
			}
		}

		public virtual FBLikeControlAuxiliaryPosition LikeControlAuxiliaryPosition {
			[Export ("likeControlAuxiliaryPosition", ArgumentSemantic.Assign)]
			get {
				if (IsDirectBinding)
					return (FBLikeControlAuxiliaryPosition) Messaging.UInt32_objc_msgSend (this.Handle, selLikeControlAuxiliaryPositionHandle);
				return (FBLikeControlAuxiliaryPosition) Messaging.UInt32_objc_msgSendSuper (this.SuperHandle, selLikeControlAuxiliaryPositionHandle);
			}
			[Export ("setLikeControlAuxiliaryPosition:", ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding)
					Messaging.void_objc_msgSend_UInt32 (this.Handle, selSetLikeControlAuxiliaryPosition_Handle, (uint) value);
				else
					Messaging.void_objc_msgSendSuper_UInt32 (this.SuperHandle, selSetLikeControlAuxiliaryPosition_Handle, (uint) value);
			}
		}

		public virtual FBLikeControlHorizontalAlignment LikeControlHorizontalAlignment {
			[Export ("likeControlHorizontalAlignment", ArgumentSemantic.Assign)]
			get {
				if (IsDirectBinding)
					return (FBLikeControlHorizontalAlignment) Messaging.UInt32_objc_msgSend (this.Handle, selLikeControlHorizontalAlignmentHandle);
				return (FBLikeControlHorizontalAlignment) Messaging.UInt32_objc_msgSendSuper (this.SuperHandle, selLikeControlHorizontalAlignmentHandle);
			}
			[Export ("setLikeControlHorizontalAlignment:", ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding)
					Messaging.void_objc_msgSend_UInt32 (this.Handle, selSetLikeControlHorizontalAlignment_Handle, (uint) value);
				else
					Messaging.void_objc_msgSendSuper_UInt32 (this.SuperHandle, selSetLikeControlHorizontalAlignment_Handle, (uint) value);
			}
		}

		public virtual UIColor ForegroundColor {
			[Export ("foregroundColor", ArgumentSemantic.Retain)]
			get {
				if (IsDirectBinding)
					return Runtime.GetNSObject<UIColor> (Messaging.IntPtr_objc_msgSend (this.Handle, selForegroundColorHandle));
				return Runtime.GetNSObject<UIColor> (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selForegroundColorHandle));
			}
			[Export ("setForegroundColor:", ArgumentSemantic.Retain)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				if (IsDirectBinding)
					Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetForegroundColor_Handle, value.Handle);
				else
					Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetForegroundColor_Handle, value.Handle);
			}
		}

		public virtual bool SoundEnabled {
			[Export ("isSoundEnabled", ArgumentSemantic.Assign)]
			get {
				if (IsDirectBinding)
					return Messaging.bool_objc_msgSend (this.Handle, selIsSoundEnabledHandle);
				return Messaging.bool_objc_msgSendSuper (this.SuperHandle, selIsSoundEnabledHandle);
			}
			[Export ("setSoundEnabled:", ArgumentSemantic.Assign)]
			set {
				if (IsDirectBinding)
					Messaging.void_objc_msgSend_bool (this.Handle, selSetSoundEnabled_Handle, value);
				else
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, selSetSoundEnabled_Handle, value);
			}
		}
	}
}
