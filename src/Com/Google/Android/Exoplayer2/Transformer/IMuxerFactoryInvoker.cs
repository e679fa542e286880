/*
 * Bridges Muxer.Factory.create in both directions. A managed Create call turns the path into a
 * local Java string, calls the Java method through a method ID cached on class_ref, wraps the
 * returned Muxer as an IMuxer that owns its local reference, and frees the string in finally. A
 * Java call on a managed factory comes through n_Create_Ljava_lang_String_, whose delegate is
 * built once. It reads the path without taking over the reference and returns the managed muxer as
 * a new local reference.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Transformer {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Muxer$Factory", DoNotGenerateAcw=true)]
	internal partial class IMuxerFactoryInvoker : global::Java.Lang.Object, global::Com.Google.Android.Exoplayer2.Transformer.IMuxerFactory {
		/// <summary>
		/// Peer members bound to Muxer$Factory; java_class_ref exposes that interface class handle
		/// to Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/transformer/Muxer$Factory", typeof (IMuxerFactoryInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Evaluated before the base constructor keeps the handle, so a non-factory object
			// throws InvalidCastException, naming its real class.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer2.transformer.Muxer.Factory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete lets Dispose run again without a second release.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMuxerFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's concrete class is kept as a global reference for the method lookup in
			// Create, and the local reference is freed once that exists.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static delegate cache for the create callback, filled by the handler below on first use.
		/// </summary>
		static Delegate? cb_create_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_Create_Ljava_lang_String_ through JNINativeWrapper once; later
		/// requests get the same delegate.
		/// </summary>
		static Delegate GetCreate_Ljava_lang_String_Handler ()
		{
			if (cb_create_Ljava_lang_String_ == null)
				cb_create_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Ljava_lang_String_);
			return cb_create_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls create on a managed implementation; native_path is the raw
		/// Java string handle.
		/// </summary>
		static IntPtr n_Create_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.IMuxerFactory __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IMuxerFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The path text is copied out without taking over the caller's string reference; a
			// null handle gives null.
			string? path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
			// The ! passes a possibly null path through, and the managed muxer returns to Java as
			// a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Create (path!));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the create method ID; zero until the first call.
		/// </summary>
		IntPtr id_create_Ljava_lang_String_;
		public unsafe global::Com.Google.Android.Exoplayer2.Transformer.IMuxer Create (string path)
		{
			// Looked up only on the first call, using the name create and a String-to-Muxer
			// signature on class_ref.
			if (id_create_Ljava_lang_String_ == IntPtr.Zero)
				id_create_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "create", "(Ljava/lang/String;)Lcom/google/android/exoplayer2/transformer/Muxer;");
			// A local Java copy of the path that this method owns and must free.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JValue* __args = stackalloc JValue [1];
				// The only argument slot holds the Java string handle.
				__args [0] = new JValue (native_path);
				// TransferLocalRef gives the returned muxer reference to the IMuxer wrapper, so
				// only the path string remains for this method to free.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IMuxer> (JNIEnv.CallObjectMethod (Handle, id_create_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs in finally so that the path's local reference is released whether the call
				// returns or throws.
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

	}
}
