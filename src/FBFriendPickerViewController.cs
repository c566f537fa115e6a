/*
 * Binds a native friend-picker view controller class to managed code: each property and method
 * sends an Objective-C selector to the native object. The message goes through objc_msgSend, or
 * through objc_msgSendSuper when IsDirectBinding is false. Selector and class handles are resolved
 * once into static fields. Object-valued accessors keep the last managed wrapper in a field while
 * the new refcount mode is off, and Dispose clears those fields once the native handle is gone.
 * The events and ShouldIncludeUser work through a private delegate object that is installed into
 * WeakDelegate on first use and forwards the overridden delegate callbacks to the managed
 * handlers.
 */
using System;
using System.ComponentModel;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;

namespace MonoTouch.FacebookConnect {
	/// <summary>
	/// Provides a view controller to search and list Facebook friends.
	/// </summary>
	[Register ("FBFriendPickerViewController", true)]
	public class FBFriendPickerViewController : FBViewController {
		/// <summary>
		/// Objective-C selector names. Each one is resolved once into the matching handle below.
		/// The init-with-nib name is also passed to InitializeHandle as the initializer's name.
		/// </summary>
		const string selAllowsMultipleSelection = "allowsMultipleSelection";
		const string selCacheDescriptor = "cacheDescriptor";
		const string selCacheDescriptorWithUserIDFieldsForRequest_ = "cacheDescriptorWithUserID:fieldsForRequest:";
		const string selClearSelection = "clearSelection";
		const string selConfigureUsingCachedDescriptor_ = "configureUsingCachedDescriptor:";
		const string selDisplayOrdering = "displayOrdering";
		const string selFieldsForRequest = "fieldsForRequest";
		const string selInitWithNibNameBundle_ = "initWithNibName:bundle:";
		const string selItemPicturesEnabled = "itemPicturesEnabled";
		const string selLoadData = "loadData";
		const string selSelection = "selection";
		const string selSession = "session";
		const string selSetAllowsMultipleSelection_ = "setAllowsMultipleSelection:";
		const string selSetDisplayOrdering_ = "setDisplayOrdering:";
		const string selSetFieldsForRequest_ = "setFieldsForRequest:";
		const string selSetItemPicturesEnabled_ = "setItemPicturesEnabled:";
		const string selSetSession_ = "setSession:";
		const string selSetSortOrdering_ = "setSortOrdering:";
		const string selSetSpinner_ = "setSpinner:";
		const string selSetTableView_ = "setTableView:";
		const string selSetUserID_ = "setUserID:";
		const string selSortOrdering = "sortOrdering";
		const string selSpinner = "spinner";
		const string selTableView = "tableView";
		const string selUpdateView = "updateView";
		const string selUserID = "userID";

		/// <summary>
		/// Resolved once when the type is initialized, so no message send below has to look up a
		/// selector name.
		/// </summary>
		static readonly IntPtr selAllowsMultipleSelectionHandle = Selector.GetHandle (selAllowsMultipleSelection);
		static readonly IntPtr selCacheDescriptorHandle = Selector.GetHandle (selCacheDescriptor);
		static readonly IntPtr selCacheDescriptorWithUserIDFieldsForRequest_Handle = Selector.GetHandle (selCacheDescriptorWithUserIDFieldsForRequest_);
		static readonly IntPtr selClearSelectionHandle = Selector.GetHandle (selClearSelection);
		static readonly IntPtr selConfigureUsingCachedDescriptor_Handle = Selector.GetHandle (selConfigureUsingCachedDescriptor_);
		static readonly IntPtr selDisplayOrderingHandle = Selector.GetHandle (selDisplayOrdering);
		static readonly IntPtr selFieldsForRequestHandle = Selector.GetHandle (selFieldsForRequest);
		static readonly IntPtr selInitWithNibNameBundle_Handle = Selector.GetHandle (selInitWithNibNameBundle_);
		static readonly IntPtr selItemPicturesEnabledHandle = Selector.GetHandle (selItemPicturesEnabled);
		static readonly IntPtr selLoadDataHandle = Selector.GetHandle (selLoadData);
		static readonly IntPtr selSelectionHandle = Selector.GetHandle (selSelection);
		static readonly IntPtr selSessionHandle = Selector.GetHandle (selSession);
		static readonly IntPtr selSetAllowsMultipleSelection_Handle = Selector.GetHandle (selSetAllowsMultipleSelection_);
		static readonly IntPtr selSetDisplayOrdering_Handle = Selector.GetHandle (selSetDisplayOrdering_);
		static readonly IntPtr selSetFieldsForRequest_Handle = Selector.GetHandle (selSetFieldsForRequest_);
		static readonly IntPtr selSetItemPicturesEnabled_Handle = Selector.GetHandle (selSetItemPicturesEnabled_);
		static readonly IntPtr selSetSession_Handle = Selector.GetHandle (selSetSession_);
		static readonly IntPtr selSetSortOrdering_Handle = Selector.GetHandle (selSetSortOrdering_);
		static readonly IntPtr selSetSpinner_Handle = Selector.GetHandle (selSetSpinner_);
		static readonly IntPtr selSetTableView_Handle = Selector.GetHandle (selSetTableView_);
		static readonly IntPtr selSetUserID_Handle = Selector.GetHandle (selSetUserID_);
		static readonly IntPtr selSortOrderingHandle = Selector.GetHandle (selSortOrdering);
		static readonly IntPtr selSpinnerHandle = Selector.GetHandle (selSpinner);
		static readonly IntPtr selTableViewHandle = Selector.GetHandle (selTableView);
		static readonly IntPtr selUpdateViewHandle = Selector.GetHandle (selUpdateView);
		static readonly IntPtr selUserIDHandle = Selector.GetHandle (selUserID);
		/// <summary>
		/// Native class handle. ClassHandle returns it, and both static CacheDescriptor overloads
		/// send their class messages to it.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBFriendPickerViewController");

		/// <summary>
		/// Each field holds the last managed wrapper read or written through its property, but only
		/// while the new refcount mode is off. That keeps the wrapper reachable as long as this
		/// controller is. Dispose nulls all five.
		/// </summary>
		object __mt_FieldsForRequest_var;
		object __mt_Selection_var;
		object __mt_Session_var;
		object __mt_Spinner_var;
		object __mt_TableView_var;

		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}

		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBFriendPickerViewController () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is in the same assembly as ApiDefinition.Messaging.
			// A subclass from another assembly gets false, so init goes to SuperHandle through
			// objc_msgSendSuper instead of to Handle.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			IntPtr handle = IsDirectBinding
				? Messaging.IntPtr_objc_msgSend (Handle, Selector.Init)
				: Messaging.IntPtr_objc_msgSendSuper (SuperHandle, Selector.Init);
			// The handle returned by init becomes this object's native handle. The string names
			// the initializer that produced it.
			InitializeHandle (handle, "init");
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBFriendPickerViewController (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Decoding from an archive is always refused, whatever the coder holds.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBFriendPickerViewController (NSObjectFlag t) : base (t)
		{
			// Only records IsDirectBinding; no init message is sent here.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBFriendPickerViewController (IntPtr handle) : base (handle)
		{
			// Wraps an existing native object given by its handle, so no init message is sent.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithNibName:bundle:")]
		public FBFriendPickerViewController (string nibName, NSBundle nibBundle) : base (NSObjectFlag.Empty)
		{
			// A native NSString is created for the nib name, and a null bundle is passed as a zero
			// handle.
			IntPtr nsNibName = NSString.CreateNative (nibName);
			IntPtr bundleHandle = nibBundle == null ? IntPtr.Zero : nibBundle.Handle;
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			IntPtr handle = IsDirectBinding
				? Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (Handle, selInitWithNibNameBundle_Handle, nsNibName, bundleHandle)
				: Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr (SuperHandle, selInitWithNibNameBundle_Handle, nsNibName, bundleHandle);
			InitializeHandle (handle, selInitWithNibNameBundle_);
			// The temporary string is released only after the init message has returned, because
			// the initializer receives it during that call.
			NSString.ReleaseNative (nsNibName);
		}

		/// <summary>
		/// Dispatch helpers, grouped by argument and return type. Each one sends either to Handle
		/// or, when IsDirectBinding is false, to SuperHandle. Every instance property and method
		/// below goes through them, so dispatch rules live here once.
		/// </summary>
		IntPtr SendForHandle (IntPtr selector)
		{
			if (IsDirectBinding)
				return Messaging.IntPtr_objc_msgSend (Handle, selector);
			return Messaging.IntPtr_objc_msgSendSuper (SuperHandle, selector);
		}

		void SendWithHandle (IntPtr selector, IntPtr argument)
		{
			if (IsDirectBinding)
				Messaging.void_objc_msgSend_IntPtr (Handle, selector, argument);
			else
				Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, selector, argument);
		}

		bool SendForBool (IntPtr selector)
		{
			if (IsDirectBinding)
				return Messaging.bool_objc_msgSend (Handle, selector);
			return Messaging.bool_objc_msgSendSuper (SuperHandle, selector);
		}

		void SendWithBool (IntPtr selector, bool argument)
		{
			if (IsDirectBinding)
				Messaging.void_objc_msgSend_bool (Handle, selector, argument);
			else
				Messaging.void_objc_msgSendSuper_bool (SuperHandle, selector, argument);
		}

		/// <summary>
		/// Enum-typed properties cross the native boundary as a 32-bit int through this pair.
		/// </summary>
		int SendForInt (IntPtr selector)
		{
			if (IsDirectBinding)
				return Messaging.int_objc_msgSend (Handle, selector);
			return Messaging.int_objc_msgSendSuper (SuperHandle, selector);
		}

		void SendWithInt (IntPtr selector, int argument)
		{
			if (IsDirectBinding)
				Messaging.void_objc_msgSend_int (Handle, selector, argument);
			else
				Messaging.void_objc_msgSendSuper_int (SuperHandle, selector, argument);
		}

		void Send (IntPtr selector)
		{
			if (IsDirectBinding)
				Messaging.void_objc_msgSend (Handle, selector);
			else
				Messaging.void_objc_msgSendSuper (SuperHandle, selector);
		}

		public virtual bool AllowsMultipleSelection {
			[Export ("allowsMultipleSelection")]
			get { return SendForBool (selAllowsMultipleSelectionHandle); }
			[Export ("setAllowsMultipleSelection:")]
			set { SendWithBool (selSetAllowsMultipleSelection_Handle, value); }
		}

		/// <summary>
		/// Typed view over WeakDelegate. It returns null when WeakDelegate holds an unrelated
		/// object. After any event subscription it returns the private _FBFriendPickerDelegate,
		/// because that class derives from FBFriendPickerDelegate.
		/// </summary>
		public FBFriendPickerDelegate Delegate {
			get { return WeakDelegate as FBFriendPickerDelegate; }
			set { WeakDelegate = value; }
		}

		/// <summary>
		/// Plain int casts in both directions, so a value with no named enum member passes through
		/// unchanged.
		/// </summary>
		public virtual FBFriendDisplayOrdering DisplayOrdering {
			[Export ("displayOrdering")]
			get { return (FBFriendDisplayOrdering) SendForInt (selDisplayOrderingHandle); }
			[Export ("setDisplayOrdering:")]
			set { SendWithInt (selSetDisplayOrdering_Handle, (int) value); }
		}

		public virtual NSSet FieldsForRequest {
			[Export ("fieldsForRequest", ArgumentSemantic.Copy)]
			get {
				// The getter wraps whatever handle the native side returns, without a null check
				// of its own.
				var fields = Runtime.GetNSObject<NSSet> (SendForHandle (selFieldsForRequestHandle));
				// In the old refcount mode the wrapper is also stored in the field, so it stays
				// referenced by this controller.
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_FieldsForRequest_var = fields;
				return fields;
			}
			[Export ("setFieldsForRequest:", ArgumentSemantic.Copy)]
			set {
				// Null is rejected before any message is sent, so the native value is untouched on
				// a null argument.
				if (value == null)
					throw new ArgumentNullException ("value");
				SendWithHandle (selSetFieldsForRequest_Handle, value.Handle);
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_FieldsForRequest_var = value;
			}
		}

		public virtual bool ItemPicturesEnabled {
			[Export ("itemPicturesEnabled")]
			get { return SendForBool (selItemPicturesEnabledHandle); }
			[Export ("setItemPicturesEnabled:")]
			set { SendWithBool (selSetItemPicturesEnabled_Handle, value); }
		}

		public virtual IFBGraphUser[] Selection {
			[Export ("selection")]
			get {
				// The native array is converted to a new managed IFBGraphUser array on every read.
				// Read-only: changing the returned array does not change the picker's selection.
				var users = NSArray.ArrayFromHandle<IFBGraphUser> (SendForHandle (selSelectionHandle));
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_Selection_var = users;
				return users;
			}
		}

		public virtual FBSession Session {
			[Export ("session")]
			get {
				// Same pattern as FieldsForRequest: wrap the returned handle, then cache it in the
				// old refcount mode.
				var session = Runtime.GetNSObject<FBSession> (SendForHandle (selSessionHandle));
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_Session_var = session;
				return session;
			}
			[Export ("setSession:")]
			set {
				// Same null rule as the other object setters. The cached field is updated only
				// after the native setter has been sent.
				if (value == null)
					throw new ArgumentNullException ("value");
				SendWithHandle (selSetSession_Handle, value.Handle);
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_Session_var = value;
			}
		}

		public virtual FBFriendSortOrdering SortOrdering {
			[Export ("sortOrdering")]
			get { return (FBFriendSortOrdering) SendForInt (selSortOrderingHandle); }
			[Export ("setSortOrdering:")]
			set { SendWithInt (selSetSortOrdering_Handle, (int) value); }
		}

		public virtual UIActivityIndicatorView Spinner {
			[Export ("spinner")]
			get {
				var spinner = Runtime.GetNSObject<UIActivityIndicatorView> (SendForHandle (selSpinnerHandle));
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_Spinner_var = spinner;
				return spinner;
			}
			[Export ("setSpinner:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				// The spinner is passed by handle, and the cached field keeps its wrapper
				// referenced in the old refcount mode.
				SendWithHandle (selSetSpinner_Handle, value.Handle);
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_Spinner_var = value;
			}
		}

		public virtual UITableView TableView {
			[Export ("tableView")]
			get {
				var tableView = Runtime.GetNSObject<UITableView> (SendForHandle (selTableViewHandle));
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_TableView_var = tableView;
				return tableView;
			}
			[Export ("setTableView:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				// The table view is passed by handle, and its wrapper is cached in the old
				// refcount mode.
				SendWithHandle (selSetTableView_Handle, value.Handle);
				if (!NSObject.IsNewRefcountEnabled ())
					__mt_TableView_var = value;
			}
		}

		public virtual string UserID {
			[Export ("userID", ArgumentSemantic.Copy)]
			get { return NSString.FromHandle (SendForHandle (selUserIDHandle)); }
			[Export ("setUserID:", ArgumentSemantic.Copy)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				// The setter owns a temporary NSString that exists only for the duration of the
				// send.
				IntPtr nsUserID = NSString.CreateNative (value);
				SendWithHandle (selSetUserID_Handle, nsUserID);
				NSString.ReleaseNative (nsUserID);
			}
		}

		/// <summary>
		/// Provides an event handler for the <see cref="DataDidChange"/> event.
		/// </summary>
		/// <remarks><para>The first parameter is the <see cref="FBFriendPickerViewController"/> which raised the event.</para>
		/// <para>The second parameter is <see cref="EventArgs.Empty"/>, since no additional event data is available.</para></remarks>
		public event EventHandler DataDidChange {
			// Adding or removing a handler installs the private delegate if WeakDelegate is not
			// already one. That replaces any delegate assigned through Delegate or WeakDelegate,
			// and assigning one later drops every handler added here.
			add { EnsureFBFriendPickerDelegate ().dataDidChange += value; }
			remove { EnsureFBFriendPickerDelegate ().dataDidChange -= value; }
		}
		
		/// <summary>
		/// Provides an event handler for the <see cref="HandleError"/> event.
		/// </summary>
		/// <remarks>
		/// <para>The first parameter is the <see cref="FBFriendPickerViewController"/> which raised the event.</para>
		/// <para>The second parameter is an instance of <see cref="FBFriendPickerErrorEventArgs"/>, which exposes the error that occurred in the <see cref="FBFriendPickerErrorEventArgs.Error"/>
		/// property.</para>
		/// </remarks>
		public event EventHandler<FBFriendPickerErrorEventArgs> HandleError {
			// The error handler is stored on the private delegate, which builds the event args
			// only when a handler exists.
			add { EnsureFBFriendPickerDelegate ().handleError += value; }
			remove { EnsureFBFriendPickerDelegate ().handleError -= value; }
		}
		
		/// <summary>
		/// Provides an event handler for the <see cref="SelectionDidChange"/> event.
		/// </summary>
		/// <remarks><para>The first parameter is the <see cref="FBFriendPickerViewController"/> which raised the event.</para>
		/// <para>The second parameter is <see cref="EventArgs.Empty"/>, since no additional event data is available.</para></remarks>
		public event EventHandler SelectionDidChange {
			// Same installation rule as DataDidChange.
			add { EnsureFBFriendPickerDelegate ().selectionDidChange += value; }
			remove { EnsureFBFriendPickerDelegate ().selectionDidChange -= value; }
		}
		
		/// <summary>
		/// Provides a function that controls which users are included in the user list.
		/// </summary>
		/// <remarks>
		/// <para>The first parameter is the <see cref="FBFriendPickerViewController"/> which is rendering the user's friends.</para>
		/// <para>The second parameter is the user in question that the control should decides whether to include in the list.</para>
		/// <para>The return value controls whether the indicated user is included.</para>
		/// <para>When no function is set, every user is included.</para>
		/// </remarks>
		public FBFriendPickerCondition ShouldIncludeUser {
			// Even reading this property installs the private delegate, replacing any other
			// delegate.
			get { return EnsureFBFriendPickerDelegate ().shouldIncludeUser; }
			set { EnsureFBFriendPickerDelegate ().shouldIncludeUser = value; }
		}

		[Export ("cacheDescriptor")]
		public static FBCacheDescriptor CacheDescriptor ()
		{
			// This is a class message sent to class_ptr, so it needs no instance.
			return Runtime.GetNSObject<FBCacheDescriptor> (Messaging.IntPtr_objc_msgSend (class_ptr, selCacheDescriptorHandle));
		}

		[Export ("cacheDescriptorWithUserID:fieldsForRequest:")]
		public static FBCacheDescriptor CacheDescriptor (string userID, NSSet fieldsForRequest)
		{
			// Both arguments are checked before the native string is created, so nothing is
			// allocated when an argument is null.
			if (userID == null)
				throw new ArgumentNullException ("userID");
			if (fieldsForRequest == null)
				throw new ArgumentNullException ("fieldsForRequest");
			IntPtr nsUserID = NSString.CreateNative (userID);
			var descriptor = Runtime.GetNSObject<FBCacheDescriptor> (
				Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (class_ptr, selCacheDescriptorWithUserIDFieldsForRequest_Handle, nsUserID, fieldsForRequest.Handle));
			// The temporary user ID string is released after the class message returns. The
			// descriptor wrapper is created before the release.
			NSString.ReleaseNative (nsUserID);
			return descriptor;
		}

		[Export ("clearSelection")]
		public virtual void ClearSelection ()
		{
			// Sends the selector with no argument. Any change this causes is reported back through
			// the native delegate's selection callback.
			Send (selClearSelectionHandle);
		}

		[Export ("configureUsingCachedDescriptor:")]
		public virtual void ConfigureUsingCachedDescriptor (FBCacheDescriptor cacheDescriptor)
		{
			if (cacheDescriptor == null)
				throw new ArgumentNullException ("cacheDescriptor");
			// The descriptor is passed by handle, and nothing keeps a managed reference to it
			// afterwards.
			SendWithHandle (selConfigureUsingCachedDescriptor_Handle, cacheDescriptor.Handle);
		}

		[Export ("loadData")]
		public virtual void LoadData ()
		{
			// LoadData and UpdateView below only send their selectors. What they do is decided on
			// the native side.
			Send (selLoadDataHandle);
		}

		[Export ("updateView")]
		public virtual void UpdateView ()
		{
			Send (selUpdateViewHandle);
		}

		/// <summary>
		/// Returns the existing private delegate when WeakDelegate already holds one, so repeated
		/// subscriptions share one object and one set of handler fields. Otherwise it creates a new
		/// one and assigns it.
		/// </summary>
		_FBFriendPickerDelegate EnsureFBFriendPickerDelegate ()
		{
			var del = WeakDelegate as _FBFriendPickerDelegate;
			if (del == null) {
				del = new _FBFriendPickerDelegate ();
				WeakDelegate = del;
			}
			return del;
		}

		protected override void Dispose (bool disposing)
		{
			// The base class runs first. The cached wrappers are dropped only when that leaves
			// Handle at zero, so a dispose that keeps the native handle also keeps the references.
			base.Dispose (disposing);
			if (Handle == IntPtr.Zero) {
				__mt_FieldsForRequest_var = null;
				__mt_Selection_var = null;
				__mt_Session_var = null;
				__mt_Spinner_var = null;
				__mt_TableView_var = null;
			}
		}
	
		/// <summary>
		/// Registered with the Objective-C runtime so its overrides can receive the native delegate
		/// callbacks.
		/// </summary>
		[Register]
		sealed class _FBFriendPickerDelegate : FBFriendPickerDelegate {
			internal EventHandler dataDidChange;
			internal EventHandler<FBFriendPickerErrorEventArgs> handleError;
			internal EventHandler selectionDidChange;
			internal FBFriendPickerCondition shouldIncludeUser;
			
			public _FBFriendPickerDelegate ()
			{
				// Always false for this private subclass, so any message it sends itself uses the
				// super path.
				IsDirectBinding = false;
			}
			
			[Preserve (Conditional = true)]
			public override void DataDidChange (FBFriendPickerViewController friendPicker) {
				// The handler is copied to a local before the null check, so an unsubscribe
				// between the check and the call cannot produce a null invocation.
				var ev = dataDidChange;
				if (ev != null)
					ev (friendPicker, EventArgs.Empty);
			}
			
			[Preserve (Conditional = true)]
			public override void HandleError (FBFriendPickerViewController friendPicker, NSError error) {
				var ev = handleError;
				if (ev != null) {
					// The error is wrapped in event args only when someone is listening; otherwise
					// the callback does nothing.
					var args = new FBFriendPickerErrorEventArgs (error);
					ev (friendPicker, args);
				}
			}
			
			[Preserve (Conditional = true)]
			public override void SelectionDidChange (FBFriendPickerViewController friendPicker) {
				var ev = selectionDidChange;
				if (ev != null)
					ev (friendPicker, EventArgs.Empty);
			}
			
			[Preserve (Conditional = true)]
			public override bool ShouldIncludeUser (FBFriendPickerViewController friendPicker, IFBGraphUser user) {
				// With no function set, it returns true, so the user is included. If a function
				// returns false for a given user, that user is left out.
				var fn = shouldIncludeUser;
				if (fn != null)
					return fn (friendPicker, user);
				return true;
			}
		}
	}
}
