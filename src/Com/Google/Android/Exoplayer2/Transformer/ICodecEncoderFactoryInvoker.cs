/*
 * Carries calls both ways for Codec.EncoderFactory's audio and video methods. Managed calls
 * resolve each method ID once against the cached class_ref, pass the Format in a one-slot JValue
 * buffer, and wrap the Java result as an ICodec that owns the returned local reference. Java calls
 * into a managed implementation come through the n_ methods; their delegates are created on first
 * request and cached in static fields. Each n_ method maps the Java receiver and format to managed
 * objects without taking ownership and returns the codec as a new local reference.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Transformer {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Codec$EncoderFactory", DoNotGenerateAcw=true)]
	internal partial class ICodecEncoderFactoryInvoker : global::Java.Lang.Object, global::Com.Google.Android.Exoplayer2.Transformer.ICodecEncoderFactory {
		/// <summary>
		/// Peer members for Codec$EncoderFactory; java_class_ref reads the interface class handle
		/// from here when Validate runs.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/transformer/Codec$EncoderFactory", typeof (ICodecEncoderFactoryInvoker));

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
			// The type check runs before the base constructor keeps the handle, so a wrong object
			// throws InvalidCastException and no wrapper is made.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer2.transformer.Codec.EncoderFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// After the delete, the field is reset to zero so that a repeated Dispose does nothing
			// here.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICodecEncoderFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The concrete class of the Java object is held as a global reference, because the
			// method lookups below need it after this constructor returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static delegate cache for the audio encoding callback, shared across instances and
		/// filled on first use.
		/// </summary>
		static Delegate? cb_createForAudioEncoding_Lcom_google_android_exoplayer2_Format_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_CreateForAudioEncoding once through JNINativeWrapper, and
		/// returns the cached one after that.
		/// </summary>
		static Delegate GetCreateForAudioEncoding_Lcom_google_android_exoplayer2_Format_Handler ()
		{
			if (cb_createForAudioEncoding_Lcom_google_android_exoplayer2_Format_ == null)
				cb_createForAudioEncoding_Lcom_google_android_exoplayer2_Format_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateForAudioEncoding_Lcom_google_android_exoplayer2_Format_);
			return cb_createForAudioEncoding_Lcom_google_android_exoplayer2_Format_;
		}

		/// <summary>
		/// Runs when Java calls createForAudioEncoding on an object backed by managed code;
		/// native_format is the raw Format handle.
		/// </summary>
		static IntPtr n_CreateForAudioEncoding_Lcom_google_android_exoplayer2_Format_ (IntPtr jnienv, IntPtr native__this, IntPtr native_format)
		{
			// The receiver handle is borrowed from the Java caller, so DoNotTransfer leaves its
			// reference untouched.
			global::Com.Google.Android.Exoplayer2.Transformer.ICodecEncoderFactory __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ICodecEncoderFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The format is also borrowed; a null handle becomes a null Format.
			global::Com.Google.Android.Exoplayer2.Format? format = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Format> (native_format, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a freshly created local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateForAudioEncoding (format));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache for createForAudioEncoding; zero until the first call.
		/// </summary>
		IntPtr id_createForAudioEncoding_Lcom_google_android_exoplayer2_Format_;
		public unsafe global::Com.Google.Android.Exoplayer2.Transformer.ICodec CreateForAudioEncoding (global::Com.Google.Android.Exoplayer2.Format? format)
		{
			// Looked up only once, on class_ref; a wrong name or signature makes GetMethodID fail.
			if (id_createForAudioEncoding_Lcom_google_android_exoplayer2_Format_ == IntPtr.Zero)
				id_createForAudioEncoding_Lcom_google_android_exoplayer2_Format_ = JNIEnv.GetMethodID (class_ref, "createForAudioEncoding", "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/Codec;");
			// The single Format argument fills a one-slot stack buffer.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (format);
			// TransferLocalRef gives the returned reference to the new ICodec wrapper, so this
			// method does not free it.
			return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ICodec> (JNIEnv.CallObjectMethod (Handle, id_createForAudioEncoding_Lcom_google_android_exoplayer2_Format_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Static cache for the video encoding callback delegate, following the same pattern as the
		/// audio one.
		/// </summary>
		static Delegate? cb_createForVideoEncoding_Lcom_google_android_exoplayer2_Format_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_CreateForVideoEncoding on the first call and reuses it
		/// afterwards; it has the same delegate shape as the audio handler.
		/// </summary>
		static Delegate GetCreateForVideoEncoding_Lcom_google_android_exoplayer2_Format_Handler ()
		{
			if (cb_createForVideoEncoding_Lcom_google_android_exoplayer2_Format_ == null)
				cb_createForVideoEncoding_Lcom_google_android_exoplayer2_Format_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateForVideoEncoding_Lcom_google_android_exoplayer2_Format_);
			return cb_createForVideoEncoding_Lcom_google_android_exoplayer2_Format_;
		}

		/// <summary>
		/// Java-to-managed entry for createForVideoEncoding; the argument shape matches the audio
		/// variant, so the body mirrors it.
		/// </summary>
		static IntPtr n_CreateForVideoEncoding_Lcom_google_android_exoplayer2_Format_ (IntPtr jnienv, IntPtr native__this, IntPtr native_format)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.ICodecEncoderFactory __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ICodecEncoderFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.Android.Exoplayer2.Format? format = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Format> (native_format, JniHandleOwnership.DoNotTransfer);
			// The receiver's CreateForVideoEncoding result is returned to Java as a new local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateForVideoEncoding (format));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Its own cache slot, separate from the audio one, because each Java method has its own
		/// ID.
		/// </summary>
		IntPtr id_createForVideoEncoding_Lcom_google_android_exoplayer2_Format_;
		public unsafe global::Com.Google.Android.Exoplayer2.Transformer.ICodec CreateForVideoEncoding (global::Com.Google.Android.Exoplayer2.Format? format)
		{
			// Resolved on the first call against class_ref with the video method's name and
			// signature.
			if (id_createForVideoEncoding_Lcom_google_android_exoplayer2_Format_ == IntPtr.Zero)
				id_createForVideoEncoding_Lcom_google_android_exoplayer2_Format_ = JNIEnv.GetMethodID (class_ref, "createForVideoEncoding", "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/Codec;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (format);
			// The wrapper takes over the returned local reference; the ! does not stop a null
			// result from coming back.
			return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ICodec> (JNIEnv.CallObjectMethod (Handle, id_createForVideoEncoding_Lcom_google_android_exoplayer2_Format_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
