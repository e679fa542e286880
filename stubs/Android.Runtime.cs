// Stand-in for Android's runtime (Mono.Android): the Android.Runtime types that the binding code uses.
using System;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; }
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer,
		/// <summary>
		/// Lacks TransferGlobalRef, which Mono.Android's enum also defines.
		/// </summary>
		TransferLocalRef,
	}

	// One 64-bit slot, read by the signature's type letter, as JNI's jvalue union is.
	public readonly struct JValue {
		internal readonly long raw;

		public JValue (bool value) { raw = value ? 1 : 0; }
		public JValue (int value) { raw = value; }
		public JValue (long value) { raw = value; }
		public JValue (float value) { raw = BitConverter.SingleToInt32Bits (value); }
		public JValue (IntPtr value) { raw = (long) value; }
		public JValue (IJavaObject? value) { raw = (long) (value?.Handle ?? IntPtr.Zero); }
	}

	public static class JNINativeWrapper {
		public static Delegate CreateDelegate (Delegate dlg)
		{
			// Returns the delegate as is, whereas Mono.Android wraps it to catch managed
			// exceptions and pass them to Java.
			return dlg;
		}
	}

	public class XAPeerMembers : global::Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}
}
