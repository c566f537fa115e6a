/*
 * Exposes a native FBDialogsData object to managed code as read-only properties. Each getter sends
 * its selector to the native instance and wraps the handle that comes back, using selector and
 * class handles looked up once in static fields. When the new refcount mode is off, the returned
 * dictionaries are also kept in private fields, and Dispose clears those fields once the native
 * handle is gone. Every constructor sets IsDirectBinding before any message is sent.
 */
using MonoTouch;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MonoTouch.FacebookConnect
{
	[Register("FBDialogsData", true)]
	public class FBDialogsData : NSObject
	{
		private const string selArguments = "arguments";

		private const string selClientState = "clientState";

		private const string selMethod = "method";

		private const string selResults = "results";

		/// <summary>
		/// Resolved once when the type loads, so every getter call reuses the same selector handle.
		/// </summary>
		private static readonly IntPtr selArgumentsHandle = Selector.GetHandle("arguments");

		private static readonly IntPtr selClientStateHandle = Selector.GetHandle("clientState");

		private static readonly IntPtr selMethodHandle = Selector.GetHandle("method");

		private static readonly IntPtr selResultsHandle = Selector.GetHandle("results");

		private static readonly IntPtr class_ptr = Class.GetHandle("FBDialogsData");

		/// <summary>
		/// Keeps the last wrapper returned by Arguments reachable for as long as this object is; it
		/// is written only when IsNewRefcountEnabled is false.
		/// </summary>
		private object __mt_Arguments_var;

		private object __mt_ClientState_var;

		private object __mt_Results_var;

		public virtual NSDictionary Arguments
		{
			[Export("arguments")]
			get
			{
				NSDictionary ret;
				// With direct binding the message goes to the native object itself; otherwise it
				// is sent through SuperHandle to the superclass implementation.
				if (base.IsDirectBinding)
				{
					ret = Runtime.GetNSObject<NSDictionary>(Messaging.IntPtr_objc_msgSend(base.Handle, FBDialogsData.selArgumentsHandle));
				}
				else
				{
					ret = Runtime.GetNSObject<NSDictionary>(Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, FBDialogsData.selArgumentsHandle));
				}
				// Storing the wrapper in a field ties its lifetime to this object while the newer
				// reference counting scheme is off.
				if (!NSObject.IsNewRefcountEnabled())
				{
					this.__mt_Arguments_var = ret;
				}
				return ret;
			}
		}

		public virtual NSDictionary ClientState
		{
			[Export("clientState")]
			get
			{
				NSDictionary ret;
				if (base.IsDirectBinding)
				{
					ret = Runtime.GetNSObject<NSDictionary>(Messaging.IntPtr_objc_msgSend(base.Handle, FBDialogsData.selClientStateHandle));
				}
				else
				{
					ret = Runtime.GetNSObject<NSDictionary>(Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, FBDialogsData.selClientStateHandle));
				}
				if (!NSObject.IsNewRefcountEnabled())
				{
					this.__mt_ClientState_var = ret;
				}
				return ret;
			}
		}

		public override IntPtr ClassHandle
		{
			get
			{
				return FBDialogsData.class_ptr;
			}
		}

		public virtual string Method
		{
			[Export("method")]
			get
			{
				// Unlike the dictionary getters, the result is converted with NSString.FromHandle
				// and is not cached in a field.
				if (base.IsDirectBinding)
				{
					return NSString.FromHandle(Messaging.IntPtr_objc_msgSend(base.Handle, FBDialogsData.selMethodHandle));
				}
				return NSString.FromHandle(Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, FBDialogsData.selMethodHandle));
			}
		}

		public virtual NSDictionary Results
		{
			[Export("results")]
			get
			{
				NSDictionary ret;
				if (base.IsDirectBinding)
				{
					ret = Runtime.GetNSObject<NSDictionary>(Messaging.IntPtr_objc_msgSend(base.Handle, FBDialogsData.selResultsHandle));
				}
				else
				{
					ret = Runtime.GetNSObject<NSDictionary>(Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, FBDialogsData.selResultsHandle));
				}
				if (!NSObject.IsNewRefcountEnabled())
				{
					this.__mt_Results_var = ret;
				}
				return ret;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public FBDialogsData()
			: base(NSObjectFlag.Empty)
		{
			// True only when the runtime type is defined in the binding's own assembly, so a user
			// subclass from another assembly gets false and takes the msgSendSuper path.
			base.IsDirectBinding = base.GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			if (base.IsDirectBinding)
			{
				base.InitializeHandle(Messaging.IntPtr_objc_msgSend(base.Handle, Selector.Init), "init");
				return;
			}
			base.InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(base.SuperHandle, Selector.Init), "init");
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("initWithCoder:")]
		public FBDialogsData(NSCoder coder) : base(NSObjectFlag.Empty)
		{
            // Always throws, so an instance can never be rebuilt from an NSCoder archive.
            throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FBDialogsData(IntPtr handle) : base(handle)
		{
			// Adopts the given handle as is; only the binding mode is decided here.
			base.IsDirectBinding = base.GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FBDialogsData(NSObjectFlag t) : base(t)
		{
			base.IsDirectBinding = base.GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// The cached wrappers are dropped only when the base dispose has actually released the
			// native handle; otherwise they stay in place.
			if (base.Handle == IntPtr.Zero)
			{
				this.__mt_Arguments_var = null;
				this.__mt_ClientState_var = null;
				this.__mt_Results_var = null;
			}
		}
	}
}
