/*
 * Wraps a native place-picker view controller so managed code can drive it: each constructor,
 * property and method becomes one Objective-C message. Each instance picks once whether to send
 * directly or to the superclass implementation. Reference-typed properties keep the last value
 * read or written in private fields while the older reference-counting mode is active, and Dispose
 * drops them once the native handle is gone. The four delegate callbacks are exposed as C# events
 * and a condition property, all stored on one private delegate object that is installed into
 * WeakDelegate on first use. Selector and class handles are looked up once in static fields shared
 * by every instance.
 */
using System;
using System.ComponentModel;

using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;
using MonoTouch.UIKit;
using MonoTouch.CoreLocation;

namespace MonoTouch.FacebookConnect {
	/// <summary>
	/// Ties this managed type to the Objective-C class of the same name; the true argument marks
	/// the type as a wrapper of an existing native class rather than a new class to be created.
	/// </summary>
	[Register ("FBPlacePickerViewController", true)]
	public class FBPlacePickerViewController : FBViewController {
		const string selCacheDescriptorWithLocationCoordinateRadiusInMetersSearchTextResultsLimitFieldsForRequest_ = "cacheDescriptorWithLocationCoordinate:radiusInMeters:searchText:resultsLimit:fieldsForRequest:";
		const string selClearSelection = "clearSelection";
		const string selConfigureUsingCachedDescriptor_ = "configureUsingCachedDescriptor:";
		const string selFieldsForRequest = "fieldsForRequest";
		const string selInitWithNibNameBundle_ = "initWithNibName:bundle:";
		const string selItemPicturesEnabled = "itemPicturesEnabled";
		const string selLoadData = "loadData";
		const string selLocationCoordinate = "locationCoordinate";
		const string selRadiusInMeters = "radiusInMeters";
		const string selResultsLimit = "resultsLimit";
		const string selSearchText = "searchText";
		const string selSelection = "selection";
		const string selSession = "session";
		const string selSetFieldsForRequest_ = "setFieldsForRequest:";
		const string selSetItemPicturesEnabled_ = "setItemPicturesEnabled:";
		const string selSetLocationCoordinate_ = "setLocationCoordinate:";
		const string selSetRadiusInMeters_ = "setRadiusInMeters:";
		const string selSetResultsLimit_ = "setResultsLimit:";
		const string selSetSearchText_ = "setSearchText:";
		const string selSetSession_ = "setSession:";
		const string selSetSpinner_ = "setSpinner:";
		const string selSetTableView_ = "setTableView:";
		const string selSpinner = "spinner";
		const string selTableView = "tableView";
		const string selUpdateView = "updateView";

		#region Default implementation
	
		/// <summary>
		/// Returns the class handle looked up once by name in class_ptr, so instances report the
		/// native class unless a subclass overrides this.
		/// </summary>
		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}
 
		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBPlacePickerViewController () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in the binding's own assembly; a
			// subclass from another assembly gets false, and every member then uses
			// objc_msgSendSuper so the native implementation is reached instead of looping back
			// into the subclass's exported override.
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The pointer returned by init, not the one allocated before it, becomes this
				// object's handle.
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.Init), "init");
			} else {
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.Init), "init");
			}
		}

		[Export ("initWithCoder:")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBPlacePickerViewController (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			// Always throws, so this type cannot be created by decoding through initWithCoder.
			throw new InvalidOperationException ("Type does not conform to NSCoding");
		}

		/// <summary>
		/// Sends no init message; the caller is left to create or assign the native object.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBPlacePickerViewController (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an already existing native instance at this handle without sending any init
		/// message.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public FBPlacePickerViewController (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[Export ("initWithNibName:bundle:")]
		public FBPlacePickerViewController (string nibName, NSBundle nibBundle) : base (NSObjectFlag.Empty)
		{
			// The native copy of the nib name is made once before the branch so both paths share
			// it; a null bundle is passed as IntPtr.Zero.
			IntPtr ns_nibName = NSString.CreateNative (nibName);
			IsDirectBinding = GetType ().Assembly == ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend_IntPtr_IntPtr (this.Handle, selInitWithNibNameBundle_Handle, ns_nibName, nibBundle == null ? IntPtr.Zero : nibBundle.Handle), "initWithNibName:bundle:");
			} else {
				InitializeHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, selInitWithNibNameBundle_Handle, ns_nibName, nibBundle == null ? IntPtr.Zero : nibBundle.Handle), "initWithNibName:bundle:");
			}
			// Released only after init has been sent, so the native side has already received the
			// name when the temporary copy goes away.
			NSString.ReleaseNative (ns_nibName);
		}
	
		#endregion
		
		/// <summary>
		/// A typed view over WeakDelegate. Assigning here replaces the private delegate that the
		/// events below install, so any handlers added earlier stop being called; adding an event
		/// later replaces this delegate in turn.
		/// </summary>
		public FBPlacePickerDelegate Delegate {
			get { return WeakDelegate as FBPlacePickerDelegate; }
			set { 
				WeakDelegate = value; 
			}
		}

		/// <summary>
		/// Copy semantics: the native side keeps its own copy of the set, so later changes to a
		/// mutable set passed in are not seen by the controller.
		/// </summary>
		public virtual NSSet FieldsForRequest {
			[Export ("fieldsForRequest", ArgumentSemantic.Copy)]
			get { 
				NSSet ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<NSSet> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selFieldsForRequestHandle));
				} else {
					ret = Runtime.GetNSObject<NSSet> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selFieldsForRequestHandle));
				}
				// Under the older reference-counting mode the wrapper is stored in a field so it
				// stays reachable for as long as this controller lives; Dispose clears it.
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_FieldsForRequest_var = ret;
				}
				return ret; 
			}
			[Export ("setFieldsForRequest:", ArgumentSemantic.Copy)]
			set {
				// Null is rejected before any message is sent, so the native property is never set
				// to nil through this setter.
				if (value == null)
					throw new ArgumentNullException ("value");
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetFieldsForRequest_Handle, value.Handle);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetFieldsForRequest_Handle, value.Handle);
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_FieldsForRequest_var = value;
				}
			}
		}

		/// <summary>
		/// A plain bool round trip with no managed caching, since value types need no reference
		/// kept.
		/// </summary>
		public virtual bool ItemPicturesEnabled {
			[Export ("itemPicturesEnabled")]
			get { 
				if (IsDirectBinding) {
					return global::MonoTouch.ObjCRuntime.Messaging.bool_objc_msgSend (this.Handle, selItemPicturesEnabledHandle);
				} else {
					return global::MonoTouch.ObjCRuntime.Messaging.bool_objc_msgSendSuper (this.SuperHandle, selItemPicturesEnabledHandle);
				}
			}
			[Export ("setItemPicturesEnabled:")]
			set {
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_bool (this.Handle, selSetItemPicturesEnabled_Handle, value);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, selSetItemPicturesEnabled_Handle, value);
				}
			}
		}

		/// <summary>
		/// Uses the _stret send because the coordinate struct is returned through memory; the
		/// native call writes it into retval.
		/// </summary>
		public virtual CLLocationCoordinate2D LocationCoordinate {
			[Export ("locationCoordinate")]
			get { 
				if (IsDirectBinding) {
					CLLocationCoordinate2D retval;
					global::MonoTouch.ObjCRuntime.Messaging.CLLocationCoordinate2D_objc_msgSend_stret (out retval, this.Handle, selLocationCoordinateHandle);
					return retval;
				} else {
					CLLocationCoordinate2D retval;
					global::MonoTouch.ObjCRuntime.Messaging.CLLocationCoordinate2D_objc_msgSendSuper_stret (out retval, this.SuperHandle, selLocationCoordinateHandle);
					return retval;
				}
			}

			[Export ("setLocationCoordinate:")]
			set {
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_CLLocationCoordinate2D (this.Handle, selSetLocationCoordinate_Handle, value);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_CLLocationCoordinate2D (this.SuperHandle, selSetLocationCoordinate_Handle, value);
				}
			}
		}

		/// <summary>
		/// The int is passed through unchanged; no range check is made here, so zero or negative
		/// radii reach the native side as given.
		/// </summary>
		public virtual int RadiusInMeters {
			[Export ("radiusInMeters")]
			get { 
				if (IsDirectBinding) {
					return global::MonoTouch.ObjCRuntime.Messaging.int_objc_msgSend (this.Handle, selRadiusInMetersHandle);
				} else {
					return global::MonoTouch.ObjCRuntime.Messaging.int_objc_msgSendSuper (this.SuperHandle, selRadiusInMetersHandle);
				}
			}

			[Export ("setRadiusInMeters:")]
			set {
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (this.Handle, selSetRadiusInMeters_Handle, value);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_int (this.SuperHandle, selSetRadiusInMeters_Handle, value);
				}
			}
		}

		/// <summary>
		/// Like RadiusInMeters, any int is forwarded without validation.
		/// </summary>
		public virtual int ResultsLimit {
			[Export ("resultsLimit")]
			get { 
				if (IsDirectBinding) {
					return global::MonoTouch.ObjCRuntime.Messaging.int_objc_msgSend (this.Handle, selResultsLimitHandle);
				} else {
					return global::MonoTouch.ObjCRuntime.Messaging.int_objc_msgSendSuper (this.SuperHandle, selResultsLimitHandle);
				}
			}

			[Export ("setResultsLimit:")]
			set {
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_int (this.Handle, selSetResultsLimit_Handle, value);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_int (this.SuperHandle, selSetResultsLimit_Handle, value);
				}
			}
		}

		/// <summary>
		/// The getter converts the returned native string into a new managed string on each call,
		/// so the result is a snapshot.
		/// </summary>
		public virtual string SearchText {
			[Export ("searchText", ArgumentSemantic.Copy)]
			get { 
				if (IsDirectBinding) {
					return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selSearchTextHandle));
				} else {
					return NSString.FromHandle (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selSearchTextHandle));
				}
			}
			[Export ("setSearchText:", ArgumentSemantic.Copy)]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				// A temporary native string is created for the call and released right after; the
				// property's copy semantics mean the native side does not depend on this
				// temporary.
				IntPtr ns_value = NSString.CreateNative (value);
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetSearchText_Handle, ns_value);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetSearchText_Handle, ns_value);
				}
				NSString.ReleaseNative (ns_value);
			}
		}

		/// <summary>
		/// Read-only here; the selection can be reset through ClearSelection. The false argument to
		/// GetINativeObject means the wrapper does not take ownership of the returned object.
		/// </summary>
		public virtual IFBGraphPlace Selection {
			[Export ("selection")]
			get { 
				IFBGraphPlace ret;
				if (IsDirectBinding) {
					ret = Runtime.GetINativeObject<IFBGraphPlace> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selSelectionHandle), false);
				} else {
					ret = Runtime.GetINativeObject<IFBGraphPlace> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selSelectionHandle), false);
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_Selection_var = ret;
				}
				return ret; 
			}
		}

		/// <summary>
		/// Getter and setter follow the same pattern as FieldsForRequest: null is rejected on set
		/// and the wrapper is cached under the older reference-counting mode.
		/// </summary>
		public virtual FBSession Session {
			[Export ("session")]
			get { 
				FBSession ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<FBSession> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selSessionHandle));
				} else {
					ret = Runtime.GetNSObject<FBSession> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selSessionHandle));
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_Session_var = ret;
				}
				return ret; 
			}
			[Export ("setSession:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetSession_Handle, value.Handle);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetSession_Handle, value.Handle);
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_Session_var = value;
				}
			}
		}

		/// <summary>
		/// The spinner is replaced only with a non-null view; the setter throws
		/// ArgumentNullException for null.
		/// </summary>
		public virtual UIActivityIndicatorView Spinner {
			[Export ("spinner")]
			get { 
				UIActivityIndicatorView ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UIActivityIndicatorView> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selSpinnerHandle));
				} else {
					ret = Runtime.GetNSObject<UIActivityIndicatorView> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selSpinnerHandle));
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_Spinner_var = ret;
				}
				return ret; 
			}
			[Export ("setSpinner:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetSpinner_Handle, value.Handle);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetSpinner_Handle, value.Handle);
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_Spinner_var = value;
				}
			}
		}

		/// <summary>
		/// The same null check and caching rules as Spinner apply to the table view.
		/// </summary>
		public virtual UITableView TableView {
			[Export ("tableView")]
			get { 
				UITableView ret;
				if (IsDirectBinding) {
					ret = Runtime.GetNSObject<UITableView> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSend (this.Handle, selTableViewHandle));
				} else {
					ret = Runtime.GetNSObject<UITableView> (global::MonoTouch.ObjCRuntime.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selTableViewHandle));
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_TableView_var = ret;
				}
				return ret; 
			}
			[Export ("setTableView:")]
			set {
				if (value == null)
					throw new ArgumentNullException ("value");
				if (IsDirectBinding) {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetTableView_Handle, value.Handle);
				} else {
					global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetTableView_Handle, value.Handle);
				}
				if (!NSObject.IsNewRefcountEnabled ()) {
					__mt_TableView_var = value;
				}
			}
		}

		/// <summary>
		/// Adding or removing a handler installs the private delegate if WeakDelegate does not
		/// already hold one, so even a remove can replace a delegate assigned through Delegate.
		/// </summary>
		public event EventHandler DataDidChange {
			add { EnsureFBPlacePickerDelegate ().dataDidChange += value; }
			remove { EnsureFBPlacePickerDelegate ().dataDidChange -= value; }
		}

		/// <summary>
		/// Handlers receive the native error wrapped in FBPlacePickerErrorEventArgs, built only
		/// when at least one handler is attached.
		/// </summary>
		public event EventHandler<FBPlacePickerErrorEventArgs> HandleError {
			add { EnsureFBPlacePickerDelegate ().handleError += value; }
			remove { EnsureFBPlacePickerDelegate ().handleError -= value; }
		}

		public event EventHandler SelectionDidChange {
			add { EnsureFBPlacePickerDelegate ().selectionDidChange += value; }
			remove { EnsureFBPlacePickerDelegate ().selectionDidChange -= value; }
		}

		/// <summary>
		/// Stored on the private delegate; reading it also installs that delegate. When it is null,
		/// every place is included.
		/// </summary>
		public FBPlacePickerCondition ShouldIncludeUser {
			get { return EnsureFBPlacePickerDelegate ().shouldIncludeUser; }
			set { EnsureFBPlacePickerDelegate ().shouldIncludeUser = value; }
		}
		
		/// <summary>
		/// Registered as its own Objective-C class so the native controller can call these
		/// overrides; its fields hold the handlers behind the public events.
		/// </summary>
		[Register]
		private sealed class _FBPlacePickerDelegate : FBPlacePickerDelegate {
			internal EventHandler dataDidChange;
			internal EventHandler<FBPlacePickerErrorEventArgs> handleError;
			internal EventHandler selectionDidChange;
			internal FBPlacePickerCondition shouldIncludeUser;

			public _FBPlacePickerDelegate () : base ()
			{
				// Set to false because this managed subclass is registered as a separate
				// Objective-C class, so base calls must go through the superclass.
				IsDirectBinding = false;
			}

			/// <summary>
			/// The conditional Preserve keeps these overrides from being removed by the linker as
			/// long as the containing type is kept.
			/// </summary>
			[Preserve (Conditional=true)]
			public override void DataDidChange (FBPlacePickerViewController placePicker)
			{
				// The field is copied to a local before the null check, so a handler removed
				// between check and call cannot cause a null invocation.
				var handler = this.dataDidChange;
				if (handler != null)
					handler (placePicker, EventArgs.Empty);
			}
			
			[Preserve (Conditional=true)]
			public override void HandleError (FBPlacePickerViewController placePicker, NSError error)
			{
				var handler = this.handleError;
				if (handler != null) {
					// A new args object is built per callback, so handlers cannot see each other's
					// changes across calls.
					var args = new FBPlacePickerErrorEventArgs (error);
					handler (placePicker, args);
				}
			}
			
			[Preserve (Conditional=true)]
			public override void SelectionDidChange (FBPlacePickerViewController placePicker)
			{
				var handler = this.selectionDidChange;
				if (handler != null)
					handler (placePicker, EventArgs.Empty);
			}
			
			[Preserve (Conditional=true)]
			public override bool ShouldIncludeUser (FBPlacePickerViewController placePicker, IFBGraphPlace place)
			{
				// Example: with no condition set the override returns true, so every place offered
				// by the native side is kept; a condition returning false for a place excludes
				// only that place.
				var handler = this.shouldIncludeUser;
				if (handler != null)
					return handler (placePicker, place);
				return true;
			}
		}

		/// <summary>
		/// Returns the private delegate, creating it when needed.
		/// </summary>
		private _FBPlacePickerDelegate EnsureFBPlacePickerDelegate ()
		{
			var del = WeakDelegate;
			// Example: if WeakDelegate is null, or holds a delegate assigned through Delegate, a
			// fresh private delegate is created and installed; if it already holds one, that same
			// instance is returned, so handlers accumulate on it.
			if ((del == null) || !(del is _FBPlacePickerDelegate)) {
				del = new _FBPlacePickerDelegate ();
				WeakDelegate = del;
			}
			return (_FBPlacePickerDelegate) del;
		}
		
		/// <summary>
		/// Resolved once when the type is initialized and reused for every call to the static
		/// factory below.
		/// </summary>
		static readonly IntPtr selCacheDescriptorWithLocationCoordinateRadiusInMetersSearchTextResultsLimitFieldsForRequest_Handle = Selector.GetHandle ("cacheDescriptorWithLocationCoordinate:radiusInMeters:searchText:resultsLimit:fieldsForRequest:");
			
		[Export ("cacheDescriptorWithLocationCoordinate:radiusInMeters:searchText:resultsLimit:fieldsForRequest:")]
		public static FBCacheDescriptor CacheDescriptorWithLocationCoordinate (CLLocationCoordinate2D locationCoordinate, int radiusInMeters, string searchText, int resultsLimit, NSSet fieldsForRequest)
		{
			// Both reference arguments are required; the coordinate, radius and limit are value
			// types and are forwarded without checks.
			if (searchText == null)
				throw new ArgumentNullException ("searchText");
			if (fieldsForRequest == null)
				throw new ArgumentNullException ("fieldsForRequest");
			var ns_searchText = NSString.CreateNative (searchText);
			// Sent to the class handle rather than an instance, so there is no superclass branch;
			// the returned descriptor is wrapped as a managed FBCacheDescriptor.
			var ret = Runtime.GetNSObject<FBCacheDescriptor> (ApiDefinition.Messaging.IntPtr_objc_msgSend_CLLocationCoordinate2D_int_IntPtr_int_IntPtr (class_ptr, selCacheDescriptorWithLocationCoordinateRadiusInMetersSearchTextResultsLimitFieldsForRequest_Handle, locationCoordinate, radiusInMeters, ns_searchText, resultsLimit, fieldsForRequest.Handle));
			// The temporary native search string is released after the call, once the descriptor
			// has been created.
			NSString.ReleaseNative (ns_searchText);
			return ret;
		}

		/// <summary>
		/// Forwards clearSelection; afterwards Selection reads whatever the native side then
		/// reports.
		/// </summary>
		[Export ("clearSelection")]
		public virtual void ClearSelection ()
		{
			if (IsDirectBinding) {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (this.Handle, selClearSelectionHandle);
			} else {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper (this.SuperHandle, selClearSelectionHandle);
			}
		}

		/// <summary>
		/// Null is rejected; the descriptor's handle is passed so the native controller can apply
		/// its stored query settings.
		/// </summary>
		[Export ("configureUsingCachedDescriptor:")]
		public virtual void ConfigureUsingCachedDescriptor (FBCacheDescriptor cacheDescriptor)
		{
			if (cacheDescriptor == null)
				throw new ArgumentNullException ("cacheDescriptor");
			if (IsDirectBinding) {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend_IntPtr (this.Handle, selConfigureUsingCachedDescriptor_Handle, cacheDescriptor.Handle);
			} else {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selConfigureUsingCachedDescriptor_Handle, cacheDescriptor.Handle);
			}
		}

		/// <summary>
		/// Forwards loadData with no arguments; results come back through the native side and the
		/// delegate callbacks above.
		/// </summary>
		[Export ("loadData")]
		public virtual void LoadData ()
		{
			if (IsDirectBinding) {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (this.Handle, selLoadDataHandle);
			} else {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper (this.SuperHandle, selLoadDataHandle);
			}
		}

		/// <summary>
		/// Forwards updateView with no arguments and no managed state change.
		/// </summary>
		[Export ("updateView")]
		public virtual void UpdateView ()
		{
			if (IsDirectBinding) {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSend (this.Handle, selUpdateViewHandle);
			} else {
				global::MonoTouch.ObjCRuntime.Messaging.void_objc_msgSendSuper (this.SuperHandle, selUpdateViewHandle);
			}
		}

		/// <summary>
		/// The cached wrappers are cleared only when base disposal has actually released the native
		/// handle; if the handle is still set, they stay so the referenced objects remain
		/// reachable.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			// Checked after base.Dispose so the decision reflects the handle's state once disposal
			// has run.
			if (Handle == IntPtr.Zero) {
				__mt_FieldsForRequest_var = null;
				__mt_Selection_var = null;
				__mt_Session_var = null;
				__mt_Spinner_var = null;
				__mt_TableView_var = null;
			}
		}
		
		/// <summary>
		/// Each selector handle is looked up once by name and shared by every instance; the string
		/// must exactly match the name in the matching Export attribute.
		/// </summary>
		static readonly IntPtr selConfigureUsingCachedDescriptor_Handle = Selector.GetHandle ("configureUsingCachedDescriptor:");
			
		static readonly IntPtr selInitWithNibNameBundle_Handle = Selector.GetHandle ("initWithNibName:bundle:");
			
		static readonly IntPtr selSetLocationCoordinate_Handle = Selector.GetHandle ("setLocationCoordinate:");
		
		static readonly IntPtr selSetRadiusInMeters_Handle = Selector.GetHandle ("setRadiusInMeters:");
		
		static readonly IntPtr selSetResultsLimit_Handle = Selector.GetHandle ("setResultsLimit:");
		
		static readonly IntPtr selSetSearchText_Handle = Selector.GetHandle ("setSearchText:");
		
		static readonly IntPtr selSetSession_Handle = Selector.GetHandle ("setSession:");
		
		static readonly IntPtr selSetSpinner_Handle = Selector.GetHandle ("setSpinner:");
		
		static readonly IntPtr selSetTableView_Handle = Selector.GetHandle ("setTableView:");
		
		static readonly IntPtr selClearSelectionHandle = Selector.GetHandle ("clearSelection");
		
		static readonly IntPtr selFieldsForRequestHandle = Selector.GetHandle ("fieldsForRequest");
		
		static readonly IntPtr selItemPicturesEnabledHandle = Selector.GetHandle ("itemPicturesEnabled");
		
		static readonly IntPtr selLoadDataHandle = Selector.GetHandle ("loadData");
		
		static readonly IntPtr selLocationCoordinateHandle = Selector.GetHandle ("locationCoordinate");
		
		static readonly IntPtr selRadiusInMetersHandle = Selector.GetHandle ("radiusInMeters");
		
		static readonly IntPtr selResultsLimitHandle = Selector.GetHandle ("resultsLimit");
		
		static readonly IntPtr selSearchTextHandle = Selector.GetHandle ("searchText");
		
		static readonly IntPtr selSelectionHandle = Selector.GetHandle ("selection");
		
		static readonly IntPtr selSessionHandle = Selector.GetHandle ("session");
		
		static readonly IntPtr selSetFieldsForRequest_Handle = Selector.GetHandle ("setFieldsForRequest:");
		
		static readonly IntPtr selSetItemPicturesEnabled_Handle = Selector.GetHandle ("setItemPicturesEnabled:");
		
		static readonly IntPtr selSpinnerHandle = Selector.GetHandle ("spinner");
		
		static readonly IntPtr selTableViewHandle = Selector.GetHandle ("tableView");
		
		static readonly IntPtr selUpdateViewHandle = Selector.GetHandle ("updateView");
		
		/// <summary>
		/// Looked up by class name once; used by ClassHandle and as the receiver of the static
		/// factory call.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle ("FBPlacePickerViewController");
		
		/// <summary>
		/// These fields are written only under the older reference-counting mode and cleared in
		/// Dispose; they exist to hold references, and nothing reads them back.
		/// </summary>
		object __mt_FieldsForRequest_var;
		
		object __mt_Selection_var;
		
		object __mt_Session_var;
		
		object __mt_Spinner_var;
		
		object __mt_TableView_var;
	}
}
