/*
 * Declares a local attribute for marking code elements with a platform name. It keeps nothing,
 * because the constructor ignores its argument.
 */
namespace System.Runtime.Versioning {
	/// <summary>
	/// Conditional on NEVER, so applications of this attribute are left out of compiled metadata
	/// unless that symbol is defined.
	/// </summary>
	[global::System.Diagnostics.Conditional("NEVER")]
	[global::System.AttributeUsage(global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Module | global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct, Inherited=false, AllowMultiple = true)]
	sealed class SupportedOSPlatformAttribute : global::System.Attribute {
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
