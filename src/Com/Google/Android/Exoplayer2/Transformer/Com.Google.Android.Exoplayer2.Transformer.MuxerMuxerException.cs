/*
 * Managed wrapper for the Java Muxer.MuxerException, so it can be raised and caught as a
 * Java.Lang.Exception. A static peer-members table bound to the Java class name supplies the class
 * handle, the threshold type and the constructor lookup. The handle constructor wraps an existing
 * Java object. The public constructor creates a new Java exception from a message and a cause.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer2.Transformer {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Muxer$MuxerException", DoNotGenerateAcw=true)]
	public sealed class MuxerMuxerException : global::Java.Lang.Exception {

		/// <summary>
		/// The peer-member table is keyed by the Java class name. class_ref, ThresholdClass and the
		/// constructor all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/transformer/Muxer$MuxerException", typeof (MuxerMuxerException));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. transfer
		/// states whether this wrapper takes ownership of the reference.
		/// </summary>
		internal MuxerMuxerException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe MuxerMuxerException (string? message, global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;Ljava/lang/Throwable;)V";

			// If a Java peer is already attached, the handle is non-zero and no second Java object
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a local JNI string reference. The finally block deletes it even
			// if construction throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				// A null cause is passed as a null JNI reference.
				__args [1] = new JniArgumentValue (cause == null ? IntPtr.Zero : cause.Handle);
				// StartCreateInstance yields the new Java object. SetHandle takes that local
				// reference, and then FinishCreateInstance runs the constructor with the same two
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				// KeepAlive keeps the cause wrapper reachable until here, so its handle stays
				// valid while the constructor runs.
				global::System.GC.KeepAlive (cause);
			}
		}
	}
}
