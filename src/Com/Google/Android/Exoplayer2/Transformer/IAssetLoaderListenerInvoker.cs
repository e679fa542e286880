/*
 * Wraps a Java object implementing the asset loader listener so .NET code can call its five
 * callbacks. It also supplies static native entry points through which Java reaches a .NET
 * implementation. Construction validates the handle against the interface class and keeps a global
 * reference to the object's class, which Dispose frees. Each outgoing method resolves its JNI
 * method ID from that class on first use, caches it in an instance field, packs its arguments into
 * a stack-allocated JValue array and makes the JNI call that matches its return type. Each
 * incoming path builds its delegate once and caches it statically. Its n_ method then wraps the
 * raw handles without taking ownership and forwards to the managed listener.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Transformer {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/AssetLoader$Listener", DoNotGenerateAcw=true)]
	internal partial class IAssetLoaderListenerInvoker : global::Java.Lang.Object, global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener {
		/// <summary>
		/// Names the Java interface. Its class handle, read through java_class_ref, is what
		/// Validate checks instances against.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/transformer/AssetLoader$Listener", typeof (IAssetLoaderListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Exposes the class of the wrapped object. It reads as zero once Dispose clears class_ref.
		/// </summary>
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

		/// <summary>
		/// Global reference owned by this wrapper. Every method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static new IAssetLoaderListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAssetLoaderListener> (handle, transfer);
		}

		/// <summary>
		/// Runs in the base-constructor argument. An object of the wrong class throws
		/// InvalidCastException naming its real class, and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer2.transformer.AssetLoader.Listener"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference only while it is non-zero and then zeroes it, before the base
		/// frees the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAssetLoaderListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference valid only in the current JNI frame. It is
			// copied to a global reference, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so the delegate stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate? cb_onDurationUs_J;
#pragma warning disable 0169
		static Delegate GetOnDurationUs_JHandler ()
		{
			if (cb_onDurationUs_J == null)
				cb_onDurationUs_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_OnDurationUs_J);
			return cb_onDurationUs_J;
		}

		/// <summary>
		/// Entry from Java. DoNotTransfer leaves the caller's reference alone, and the long reaches
		/// the managed OnDurationUs unchanged.
		/// </summary>
		static void n_OnDurationUs_J (IntPtr jnienv, IntPtr native__this, long durationUs)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDurationUs (durationUs);
		}
#pragma warning restore 0169

		IntPtr id_onDurationUs_J;
		/// <summary>
		/// The JNI signature (J)V means one long argument and no return value, which matches
		/// durationUs.
		/// </summary>
		public unsafe void OnDurationUs (long durationUs)
		{
			if (id_onDurationUs_J == IntPtr.Zero)
				id_onDurationUs_J = JNIEnv.GetMethodID (class_ref, "onDurationUs", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (durationUs);
			JNIEnv.CallVoidMethod (Handle, id_onDurationUs_J, __args);
		}

		static Delegate? cb_onError_Lcom_google_android_exoplayer2_transformer_ExportException_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_google_android_exoplayer2_transformer_ExportException_Handler ()
		{
			if (cb_onError_Lcom_google_android_exoplayer2_transformer_ExportException_ == null)
				cb_onError_Lcom_google_android_exoplayer2_transformer_ExportException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_google_android_exoplayer2_transformer_ExportException_);
			return cb_onError_Lcom_google_android_exoplayer2_transformer_ExportException_;
		}

		/// <summary>
		/// The exception handle is wrapped without taking ownership and passed to the managed
		/// OnError.
		/// </summary>
		static void n_OnError_Lcom_google_android_exoplayer2_transformer_ExportException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_exportException)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.Android.Exoplayer2.Transformer.ExportException? exportException = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ExportException> (native_exportException, JniHandleOwnership.DoNotTransfer);
			__this.OnError (exportException!);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_google_android_exoplayer2_transformer_ExportException_;
		public unsafe void OnError (global::Com.Google.Android.Exoplayer2.Transformer.ExportException exportException)
		{
			// The method ID is resolved once per instance, and later calls reuse the cached ID.
			if (id_onError_Lcom_google_android_exoplayer2_transformer_ExportException_ == IntPtr.Zero)
				id_onError_Lcom_google_android_exoplayer2_transformer_ExportException_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/google/android/exoplayer2/transformer/ExportException;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (exportException);
			JNIEnv.CallVoidMethod (Handle, id_onError_Lcom_google_android_exoplayer2_transformer_ExportException_, __args);
		}

		static Delegate? cb_onOutputFormat_Lcom_google_android_exoplayer2_Format_;
#pragma warning disable 0169
		static Delegate GetOnOutputFormat_Lcom_google_android_exoplayer2_Format_Handler ()
		{
			if (cb_onOutputFormat_Lcom_google_android_exoplayer2_Format_ == null)
				cb_onOutputFormat_Lcom_google_android_exoplayer2_Format_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnOutputFormat_Lcom_google_android_exoplayer2_Format_);
			return cb_onOutputFormat_Lcom_google_android_exoplayer2_Format_;
		}

		/// <summary>
		/// The managed listener's result is converted to a new local handle, which Java receives as
		/// the callback's return value.
		/// </summary>
		static IntPtr n_OnOutputFormat_Lcom_google_android_exoplayer2_Format_ (IntPtr jnienv, IntPtr native__this, IntPtr native_format)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.Android.Exoplayer2.Format? format = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Format> (native_format, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnOutputFormat (format!));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onOutputFormat_Lcom_google_android_exoplayer2_Format_;
		public unsafe global::Com.Google.Android.Exoplayer2.Transformer.ISampleConsumer OnOutputFormat (global::Com.Google.Android.Exoplayer2.Format format)
		{
			if (id_onOutputFormat_Lcom_google_android_exoplayer2_Format_ == IntPtr.Zero)
				id_onOutputFormat_Lcom_google_android_exoplayer2_Format_ = JNIEnv.GetMethodID (class_ref, "onOutputFormat", "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/SampleConsumer;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (format);
			// The returned local reference is handed to the wrapper with TransferLocalRef, so the
			// wrapper takes over freeing it.
			return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.ISampleConsumer> (JNIEnv.CallObjectMethod (Handle, id_onOutputFormat_Lcom_google_android_exoplayer2_Format_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_onTrackAdded_Lcom_google_android_exoplayer2_Format_I;
#pragma warning disable 0169
		static Delegate GetOnTrackAdded_Lcom_google_android_exoplayer2_Format_IHandler ()
		{
			if (cb_onTrackAdded_Lcom_google_android_exoplayer2_Format_I == null)
				cb_onTrackAdded_Lcom_google_android_exoplayer2_Format_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_OnTrackAdded_Lcom_google_android_exoplayer2_Format_I);
			return cb_onTrackAdded_Lcom_google_android_exoplayer2_Format_I;
		}

		/// <summary>
		/// The boolean from the managed OnTrackAdded goes straight back to Java as the callback's
		/// result.
		/// </summary>
		static bool n_OnTrackAdded_Lcom_google_android_exoplayer2_Format_I (IntPtr jnienv, IntPtr native__this, IntPtr native_inputFormat, int supportedOutputTypes)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.Android.Exoplayer2.Format? inputFormat = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Format> (native_inputFormat, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTrackAdded (inputFormat!, supportedOutputTypes);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onTrackAdded_Lcom_google_android_exoplayer2_Format_I;
		public unsafe bool OnTrackAdded (global::Com.Google.Android.Exoplayer2.Format inputFormat, int supportedOutputTypes)
		{
			if (id_onTrackAdded_Lcom_google_android_exoplayer2_Format_I == IntPtr.Zero)
				id_onTrackAdded_Lcom_google_android_exoplayer2_Format_I = JNIEnv.GetMethodID (class_ref, "onTrackAdded", "(Lcom/google/android/exoplayer2/Format;I)Z");
			// Two slots hold the format object at index 0 and the int at index 1, in the order the
			// signature lists them. In that signature, Z marks a boolean return.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (inputFormat);
			__args [1] = new JValue (supportedOutputTypes);
			// CallBooleanMethod is used because the signature's return type is boolean.
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_onTrackAdded_Lcom_google_android_exoplayer2_Format_I, __args);
			return __ret;
		}

		static Delegate? cb_onTrackCount_I;
#pragma warning disable 0169
		static Delegate GetOnTrackCount_IHandler ()
		{
			if (cb_onTrackCount_I == null)
				cb_onTrackCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnTrackCount_I);
			return cb_onTrackCount_I;
		}

		/// <summary>
		/// Forwards the int unchanged to the managed OnTrackCount.
		/// </summary>
		static void n_OnTrackCount_I (IntPtr jnienv, IntPtr native__this, int trackCount)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTrackCount (trackCount);
		}
#pragma warning restore 0169

		IntPtr id_onTrackCount_I;
		public unsafe void OnTrackCount (int trackCount)
		{
			if (id_onTrackCount_I == IntPtr.Zero)
				id_onTrackCount_I = JNIEnv.GetMethodID (class_ref, "onTrackCount", "(I)V");
			// One int slot, matching the (I)V signature: a single int argument and no return
			// value.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (trackCount);
			JNIEnv.CallVoidMethod (Handle, id_onTrackCount_I, __args);
		}

	}
}
