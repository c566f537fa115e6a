// Plays the part of an iOS app on the stand-in host: usage: dotnet run --project example [graph path]
using System;
using System.Linq;
using MonoTouch.FacebookConnect;
using MonoTouch.Foundation;
using MonoTouch.ObjCRuntime;

FBSettings.DefaultAppID = "1234567890";
Console.WriteLine ("App ID: " + FBSettings.DefaultAppID);

var path = args.Length > 0 ? args [0] : "me";
var request = new FBRequest (null, path);
Console.WriteLine ("Request for: " + request.GraphPath);
request.Start ((connection, result, error) =>
	Console.WriteLine ("Request handler: result " + (result?.ToString () ?? "none") + ", error " + error?.Domain + ": " + error?.LocalizedDescription));

FBDialogs.PresentShareDialog (new NSUrl ("https://example.com/article"), "An article", (call, results, error) =>
	Console.WriteLine ("Share dialog handler: call " + (call?.Id ?? "none") + ", error " + error?.LocalizedDescription));

var loginView = new FBLoginView (new [] { "public_profile", "email" });
loginView.HandleError += (sender, e) => Console.WriteLine ("Log-in view error: " + e.Error.LocalizedDescription);
// The SDK reports a failed log-in to the view's delegate; the stand-in has no sign-in service, so send it here.
var error = new NSError (new NSString ("com.facebook.sdk"), 2, "Log-in is not available on the stand-in host");
Messaging.void_objc_msgSend_IntPtr_IntPtr (Messaging.IntPtr_objc_msgSend (loginView.Handle, Selector.GetHandle ("delegate")),
	Selector.GetHandle ("loginView:handleError:"), loginView.Handle, error.Handle);

Console.WriteLine ("Sends that reached the native side:");
foreach (var send in NativeRuntime.Sends.Where (s => s.Receiver.StartsWith ("FB")))
	Console.WriteLine ("  " + send);
