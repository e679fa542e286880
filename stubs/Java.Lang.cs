// Stand-in for Android's runtime (Mono.Android): Java.Lang.Object, Throwable and Exception, the managed
// faces of Java objects. A wrapper binds itself to its handle unless a C# object is bound already.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public unsafe Object ()
		{
			SetHandle (JavaObjects.New (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Ignores transfer and keeps the raw handle, whereas Mono.Android registers the peer under
		/// a new global reference and deletes a transferred local one.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			JavaObjects.Bind (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		/// <summary>
		/// Empty here, whereas in Mono.Android disposing drops the peer and its global reference.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		// An interface's wrapper is the invoker that its [Register] names.
		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JavaObjects.Get (handle).Peer is T bound)
				return bound;
			var type = typeof (T).IsInterface
				? typeof (T).Assembly.GetType (((RegisterAttribute) Attribute.GetCustomAttribute (typeof (T), typeof (RegisterAttribute))!).Connector!, true)!
				: typeof (T);
			try {
				return (T) Activator.CreateInstance (type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, [handle, transfer], null)!;
			} catch (System.Reflection.TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw (e.InnerException!);
				throw;
			}
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		public override string Message => JNIEnv.GetString (CallJava ("getMessage", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef) ?? "";

		public Throwable? Cause => Object.GetObject<Throwable> (CallJava ("getCause", "()Ljava/lang/Throwable;"), JniHandleOwnership.TransferLocalRef);

		unsafe IntPtr CallJava (string name, string signature)
		{
			return JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (JNIEnv.GetObjectClass (Handle), name, signature), null);
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			JavaObjects.Bind (value, this);
		}

		public void Dispose ()
		{
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable {
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
