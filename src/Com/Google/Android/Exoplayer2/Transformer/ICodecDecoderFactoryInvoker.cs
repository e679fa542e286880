/*
 * Carries calls both ways for Codec.DecoderFactory. Calls from managed code look up each Java
 * method ID once on the cached class_ref, pack the arguments into a stack JValue array, and wrap
 * the returned Java codec as an ICodec that takes over its local reference. Calls from Java arrive
 * through the n_ methods, whose delegates the Get...Handler methods build lazily and keep in
 * static fields. Each n_ method finds the managed target for the Java receiver, wraps the
 * arguments without taking ownership, and returns the result as a new local reference.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Transformer {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Codec$DecoderFactory", DoNotGenerateAcw=true)]
	internal partial class ICodecDecoderFactoryInvoker : global::Java.Lang.Object, global::Com.Google.Android.Exoplayer2.Transformer.ICodecDecoderFactory {
		/// <summary>
		/// Describes the Java Codec$DecoderFactory interface; java_class_ref takes its class handle
		/// from here for Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/transformer/Codec$DecoderFactory", typeof (ICodecDecoderFactoryInvoker));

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
			// Checked before the base constructor stores the handle, so an object that is not a
			// DecoderFactory fails with InvalidCastException naming its actual class.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer2.transformer.Codec.DecoderFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Clearing the field after the delete keeps a second Dispose from freeing the same
			// global reference again.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICodecDecoderFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Both GetMethodID lookups below use this global reference to the object's concrete
			// class; unlike the local reference freed next, it outlives the constructor.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so one delegate serves every instance; it stays null until the handler below is
		/// first asked for it.
		/// </summary>
		static Delegate? cb_createForAudioDecoding_Lcom_google_android_exoplayer2_Format_;
#pragma warning disable 0169
		/// <summary>
		/// The first call wraps n_CreateForAudioDecoding through JNINativeWrapper.CreateDelegate,
		/// and every later call returns that same cached delegate.
		/// </summary>
		static Delegate GetCreateForAudioDecoding_Lcom_google_android_exoplayer2_Format_Handler ()
		{
			if (cb_createForAudioDecoding_Lcom_google_android_exoplayer2_Format_ == null)
				cb_createForAudioDecoding_Lcom_google_android_exoplayer2_Format_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateForAudioDecoding_Lcom_google_android_exoplayer2_Format_);
			return cb_createForAudioDecoding_Lcom_google_android_exoplayer2_Format_;
		}

		/// <summary>
		/// Java-to-managed entry for createForAudioDecoding: jnienv and native__this identify the
		/// call and its receiver, and native_format is the raw argument handle.
		/// </summary>
		static IntPtr n_CreateForAudioDecoding_Lcom_google_android_exoplayer2_Format_ (IntPtr jnienv, IntPtr native__this, IntPtr native_format)
		{
			// DoNotTransfer is used because these JNI references belong to the Java caller, so the
			// wrappers must not delete them.
			global::Com.Google.Android.Exoplayer2.Transformer.ICodecDecoderFactory __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ICodecDecoderFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java format arrives as a null managed Format, which is why the variable is
			// nullable.
			global::Com.Google.Android.Exoplayer2.Format? format = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Format> (native_format, JniHandleOwnership.DoNotTransfer);
			// The managed codec is turned into a new local JNI reference, which goes back to Java
			// as the return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateForAudioDecoding (format));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the method ID; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_createForAudioDecoding_Lcom_google_android_exoplayer2_Format_;
		public unsafe global::Com.Google.Android.Exoplayer2.Transformer.ICodec CreateForAudioDecoding (global::Com.Google.Android.Exoplayer2.Format? format)
		{
			// The lookup happens only on the first call and is made on class_ref. The name and
			// signature must match the Java method exactly, or the lookup fails.
			if (id_createForAudioDecoding_Lcom_google_android_exoplayer2_Format_ == IntPtr.Zero)
				id_createForAudioDecoding_Lcom_google_android_exoplayer2_Format_ = JNIEnv.GetMethodID (class_ref, "createForAudioDecoding", "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/Codec;");
			// One JValue for each Java parameter, in declaration order; the stack buffer is only
			// valid for the duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (format);
			// TransferLocalRef gives the returned local reference to the ICodec wrapper, which
			// then owns it. The ! only silences the nullable warning.
			return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ICodec> (JNIEnv.CallObjectMethod (Handle, id_createForAudioDecoding_Lcom_google_android_exoplayer2_Format_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the video decoding callback, built on first request in the same way
		/// as the audio one.
		/// </summary>
		static Delegate? cb_createForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z;
#pragma warning disable 0169
		/// <summary>
		/// Built once from n_CreateForVideoDecoding, with a delegate type that matches its handle,
		/// handle, boolean argument list; later calls reuse it.
		/// </summary>
		static Delegate GetCreateForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_ZHandler ()
		{
			if (cb_createForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z == null)
				cb_createForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_L) n_CreateForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z);
			return cb_createForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain value, so only the format and surface handles need
		/// wrapping.
		/// </summary>
		static IntPtr n_CreateForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_format, IntPtr native_outputSurface, bool requestSdrToneMapping)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.ICodecDecoderFactory __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ICodecDecoderFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.Android.Exoplayer2.Format? format = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Format> (native_format, JniHandleOwnership.DoNotTransfer);
			// The Surface is wrapped without taking over the caller's reference, the same as the
			// format; a null handle gives null.
			global::Android.Views.Surface? outputSurface = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_outputSurface, JniHandleOwnership.DoNotTransfer);
			// All three arguments are passed on in their Java order, and the codec goes back as a
			// new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateForVideoDecoding (format, outputSurface, requestSdrToneMapping));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate per-instance cache for the video method ID; zero means it has not been resolved
		/// yet.
		/// </summary>
		IntPtr id_createForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z;
		public unsafe global::Com.Google.Android.Exoplayer2.Transformer.ICodec CreateForVideoDecoding (global::Com.Google.Android.Exoplayer2.Format? format, global::Android.Views.Surface? outputSurface, bool requestSdrToneMapping)
		{
			// Resolved once on class_ref; the signature lists Format, Surface and boolean and
			// returns Codec.
			if (id_createForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z == IntPtr.Zero)
				id_createForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z = JNIEnv.GetMethodID (class_ref, "createForVideoDecoding", "(Lcom/google/android/exoplayer2/Format;Landroid/view/Surface;Z)Lcom/google/android/exoplayer2/transformer/Codec;");
			// Three slots in the order the Java signature lists them: format, surface, then the
			// tone-mapping flag.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (format);
			__args [1] = new JValue (outputSurface);
			__args [2] = new JValue (requestSdrToneMapping);
			// The returned local reference passes to the ICodec wrapper; a null codec from Java
			// comes back as null despite the !.
			return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ICodec> (JNIEnv.CallObjectMethod (Handle, id_createForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_Z, __args), JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
