// Stand-in for the host's binding attributes; they carry their values and nothing more.
using System;

namespace MonoTouch.Foundation {
	public enum ArgumentSemantic { None = -1, Assign = 0, Copy = 1, Retain = 2 }

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute () { }
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, bool isWrapper) { Name = name; IsWrapper = isWrapper; }
		public string Name { get; set; }
		public bool IsWrapper { get; set; }
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
	public class ExportAttribute : Attribute {
		public ExportAttribute () { }
		public ExportAttribute (string selector) { Selector = selector; }
		public ExportAttribute (string selector, ArgumentSemantic semantic) { Selector = selector; ArgumentSemantic = semantic; }
		public string Selector { get; set; }
		public ArgumentSemantic ArgumentSemantic { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class ProtocolAttribute : Attribute {
		public string Name { get; set; }
		public Type WrapperType { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class ModelAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute {
		public bool AllMembers;
		public bool Conditional;
	}

	[AttributeUsage (AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class FieldAttribute : Attribute {
		public FieldAttribute (string symbolName) { SymbolName = symbolName; }
		public FieldAttribute (string symbolName, string libraryName) { SymbolName = symbolName; LibraryName = libraryName; }
		public string SymbolName { get; set; }
		public string LibraryName { get; set; }
	}

	[AttributeUsage (AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
	public sealed class NotificationAttribute : Attribute { }
}

namespace MonoTouch.ObjCRuntime {
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute {
		public MonoPInvokeCallbackAttribute (Type t) { DelegateType = t; }
		public Type DelegateType { get; set; }
	}
}

// The attributes of binding API definitions (read by a generator; here they only carry their values).
namespace MonoTouch.Foundation {
	[AttributeUsage (AttributeTargets.Interface)]
	public sealed class BaseTypeAttribute : Attribute {
		public BaseTypeAttribute (Type baseType) { BaseType = baseType; }
		public Type BaseType { get; set; }
		public string Name { get; set; }
		public Type [] Delegates { get; set; }
		public Type [] Events { get; set; }
	}

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class BindAttribute : Attribute {
		public BindAttribute (string selector) { Selector = selector; }
		public string Selector { get; set; }
	}

	[AttributeUsage (AttributeTargets.Interface)]
	public sealed class DisableDefaultCtorAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.ReturnValue)]
	public sealed class NullAllowedAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class StaticAttribute : Attribute { }
}
