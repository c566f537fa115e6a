using System;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

namespace MonoTouch.FacebookConnect {
	// The _Extensions and wrapper of the protocol that the FBOpenGraphAction API definition describes.
	public static class FBOpenGraphAction_Extensions {
		public static IFBGraphObjectProtocol GetApplication (this IFBOpenGraphAction This)
		{
			return Runtime.GetINativeObject<IFBGraphObjectProtocol> (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("application")), false);
		}

		public static void SetApplication (this IFBOpenGraphAction This, IFBGraphObjectProtocol application)
		{
			if (application == null)
				throw new ArgumentNullException ("application");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setApplication:"), application.Handle);
		}

		public static NSObject[] GetComments (this IFBOpenGraphAction This)
		{
			return NSArray.ArrayFromHandle<NSObject> (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("comments")));
		}

		public static void SetComments (this IFBOpenGraphAction This, NSObject[] comments)
		{
			if (comments == null)
				throw new ArgumentNullException ("comments");
			var nsa_comments = NSArray.FromNSObjects (comments);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setComments:"), nsa_comments.Handle);
			nsa_comments.Dispose ();
		}

		public static string GetCreatedTime (this IFBOpenGraphAction This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("created_time")));
		}

		public static void SetCreatedTime (this IFBOpenGraphAction This, string createdTime)
		{
			if (createdTime == null)
				throw new ArgumentNullException ("createdTime");
			var nscreatedTime = NSString.CreateNative (createdTime);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setCreated_time:"), nscreatedTime);
			NSString.ReleaseNative (nscreatedTime);
		}

		public static string GetEndTime (this IFBOpenGraphAction This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("end_time")));
		}

		public static void SetEndTime (this IFBOpenGraphAction This, string endTime)
		{
			if (endTime == null)
				throw new ArgumentNullException ("endTime");
			var nsendTime = NSString.CreateNative (endTime);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setEnd_time:"), nsendTime);
			NSString.ReleaseNative (nsendTime);
		}

		public static string GetExpiresTime (this IFBOpenGraphAction This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("expires_time")));
		}

		public static void SetExpiresTime (this IFBOpenGraphAction This, string expiresTime)
		{
			if (expiresTime == null)
				throw new ArgumentNullException ("expiresTime");
			var nsexpiresTime = NSString.CreateNative (expiresTime);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setExpires_time:"), nsexpiresTime);
			NSString.ReleaseNative (nsexpiresTime);
		}

		public static IFBGraphUser GetFrom (this IFBOpenGraphAction This)
		{
			return Runtime.GetINativeObject<IFBGraphUser> (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("from")), false);
		}

		public static void SetFrom (this IFBOpenGraphAction This, IFBGraphUser fromUser)
		{
			if (fromUser == null)
				throw new ArgumentNullException ("fromUser");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setFrom:"), fromUser.Handle);
		}

		public static string GetId (this IFBOpenGraphAction This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("objectID")));
		}

		public static void SetId (this IFBOpenGraphAction This, string id)
		{
			if (id == null)
				throw new ArgumentNullException ("id");
			var nsid = NSString.CreateNative (id);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setObjectID:"), nsid);
			NSString.ReleaseNative (nsid);
		}

		public static NSObject GetImage (this IFBOpenGraphAction This)
		{
			return Runtime.GetNSObject (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("image")));
		}

		public static void SetImage (this IFBOpenGraphAction This, NSObject image)
		{
			if (image == null)
				throw new ArgumentNullException ("image");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setImage:"), image.Handle);
		}

		public static NSObject[] GetLikes (this IFBOpenGraphAction This)
		{
			return NSArray.ArrayFromHandle<NSObject> (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("likes")));
		}

		public static void SetLikes (this IFBOpenGraphAction This, NSObject[] likes)
		{
			if (likes == null)
				throw new ArgumentNullException ("likes");
			var nsa_likes = NSArray.FromNSObjects (likes);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setLikes:"), nsa_likes.Handle);
			nsa_likes.Dispose ();
		}

		public static string GetMessage (this IFBOpenGraphAction This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("message")));
		}

		public static void SetMessage (this IFBOpenGraphAction This, string message)
		{
			if (message == null)
				throw new ArgumentNullException ("message");
			var nsmessage = NSString.CreateNative (message);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setMessage:"), nsmessage);
			NSString.ReleaseNative (nsmessage);
		}

		public static string GetPublishTime (this IFBOpenGraphAction This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("publish_time")));
		}

		public static void SetPublishTime (this IFBOpenGraphAction This, string publishTime)
		{
			if (publishTime == null)
				throw new ArgumentNullException ("publishTime");
			var nspublishTime = NSString.CreateNative (publishTime);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setPublish_time:"), nspublishTime);
			NSString.ReleaseNative (nspublishTime);
		}

		public static string GetRef (this IFBOpenGraphAction This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("ref")));
		}

		public static void SetRef (this IFBOpenGraphAction This, string aRef)
		{
			if (aRef == null)
				throw new ArgumentNullException ("aRef");
			var nsaRef = NSString.CreateNative (aRef);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setRef:"), nsaRef);
			NSString.ReleaseNative (nsaRef);
		}

		public static string GetStartTime (this IFBOpenGraphAction This)
		{
			return NSString.FromHandle (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("start_time")));
		}

		public static void SetStartTime (this IFBOpenGraphAction This, string startTime)
		{
			if (startTime == null)
				throw new ArgumentNullException ("startTime");
			var nsstartTime = NSString.CreateNative (startTime);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setStart_time:"), nsstartTime);
			NSString.ReleaseNative (nsstartTime);
		}

		public static NSObject[] GetTags (this IFBOpenGraphAction This)
		{
			return NSArray.ArrayFromHandle<NSObject> (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("tags")));
		}

		public static void SetTags (this IFBOpenGraphAction This, NSObject[] tags)
		{
			if (tags == null)
				throw new ArgumentNullException ("tags");
			var nsa_tags = NSArray.FromNSObjects (tags);
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setTags:"), nsa_tags.Handle);
			nsa_tags.Dispose ();
		}

		public static IFBGraphPlace GetPlace (this IFBOpenGraphAction This)
		{
			return Runtime.GetINativeObject<IFBGraphPlace> (Messaging.IntPtr_objc_msgSend (This.Handle, Selector.GetHandle ("place")), false);
		}

		public static void SetPlace (this IFBOpenGraphAction This, IFBGraphPlace place)
		{
			if (place == null)
				throw new ArgumentNullException ("place");
			Messaging.void_objc_msgSend_IntPtr (This.Handle, Selector.GetHandle ("setPlace:"), place.Handle);
		}
	}

	internal sealed class FBOpenGraphActionWrapper : IFBOpenGraphAction {
		IntPtr handle;
		public IntPtr Handle {
			get { return handle; }
			set { handle = value; }
		}
		
		public FBOpenGraphActionWrapper (IntPtr handle)
			: this (handle, false)
		{
		}
		
		[Preserve (Conditional=true)]
		public FBOpenGraphActionWrapper (IntPtr handle, bool owns)
		{
			Handle = handle;
			if (!owns)
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("retain"));
		}
		
		~FBOpenGraphActionWrapper ()
		{
			Dispose ();
		}
		
		public void Dispose ()
		{
			if (Handle != IntPtr.Zero){
				Messaging.void_objc_msgSend (Handle, Selector.GetHandle ("release"));
				Handle = IntPtr.Zero;
			}
			GC.SuppressFinalize (this);
		}
		
	}
}
