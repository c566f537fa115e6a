/*
 * Binds a native UIControl subclass to C# properties; each Export names the Objective-C property
 * and how the native side holds assigned values.
 */
using MonoTouch.AVFoundation;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect
{
    [BaseType(typeof(UIControl))]
    public partial interface FBLikeControl
    {
        /// <summary>
        /// Copy semantics: the native side keeps its own copy of the assigned string.
        /// </summary>
        [Export("objectID", ArgumentSemantic.Copy)]
        string ObjectId { get; set; }

        [Export("likeControlStyle", ArgumentSemantic.Assign)]
        FBLikeControlStyle LikeControlStyle { get; set; }

        [Export("preferredMaxLayoutWidth", ArgumentSemantic.Assign)]
        float PreferredMaxLayoutWidth { get; set; }

        [Export("likeControlAuxiliaryPosition", ArgumentSemantic.Assign)]
        FBLikeControlAuxiliaryPosition LikeControlAuxiliaryPosition { get; set; }

        [Export("likeControlHorizontalAlignment", ArgumentSemantic.Assign)]
        FBLikeControlHorizontalAlignment LikeControlHorizontalAlignment { get; set; }

        /// <summary>
        /// Retain semantics: the native object holds a strong reference to the color.
        /// </summary>
        [Export("foregroundColor", ArgumentSemantic.Retain)]
        UIColor ForegroundColor { get; set; }

        [Export("soundEnabled", ArgumentSemantic.Assign)]
        bool SoundEnabled { [Bind("isSoundEnabled")] get; set; }
    }
}
