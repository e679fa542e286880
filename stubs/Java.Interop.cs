// Stand-in for Android's runtime (Java.Interop in Mono.Android): the peer members that the binding code uses.
using System;

namespace Java.Interop {
	public interface IJavaPeerable : IDisposable {
	}

	/// <summary>
	/// Empty here, unlike Java.Interop's enum, which defines options such as Copy and
	/// CopyAndDispose.
	/// </summary>
	public enum JniObjectReferenceOptions {
	}

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public readonly struct JniArgumentValue {
		internal readonly long raw;

		public JniArgumentValue (IntPtr value) { raw = (long) value; }
	}

	public sealed class JniType {
		internal JniType (string name)
		{
			PeerReference = new JniObjectReference (global::Android.Runtime.JavaObjects.Class (name));
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods ();
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
	}

	public sealed class JniInstanceMethods {
		public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
		{
			return new JniObjectReference (global::Android.Runtime.JavaObjects.New (declaringType, constructorSignature, (long*) parameters));
		}

		public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
		}
	}
}
