/*
 * Bridges EncoderBitrateProvider.getBitrate in both directions. Calls from managed code copy the
 * encoder name into a new Java string, pass it with the width, height and frame rate in four
 * JValue slots, and return Java's int directly, freeing the string afterwards. Calls from Java
 * reach a managed implementation through n_GetBitrate, whose delegate is built once and cached.
 * That method reads the Java string into a .NET string without taking over the reference and
 * returns the managed int unchanged.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Transformer {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/EncoderBitrateProvider", DoNotGenerateAcw=true)]
	internal partial class IEncoderBitrateProviderInvoker : global::Java.Lang.Object, global::Com.Google.Android.Exoplayer2.Transformer.IEncoderBitrateProvider {
		/// <summary>
		/// Peer members for the EncoderBitrateProvider interface; Validate uses their class handle
		/// for its instance check.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/transformer/EncoderBitrateProvider", typeof (IEncoderBitrateProviderInvoker));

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
			// The check runs before the base constructor, so a handle to any other kind of object
			// throws InvalidCastException with both class names.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer2.transformer.EncoderBitrateProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Resetting the field after the delete means a repeated Dispose will not free the
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEncoderBitrateProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The global class reference is what GetMethodID uses below; the local reference is
			// only needed long enough to create it.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static callback delegate for getBitrate; it is null until first requested and then
		/// shared by every instance.
		/// </summary>
		static Delegate? cb_getBitrate_Ljava_lang_String_IIF;
#pragma warning disable 0169
		/// <summary>
		/// The first call wraps n_GetBitrate_Ljava_lang_String_IIF through JNINativeWrapper, and
		/// every later call returns the cached delegate.
		/// </summary>
		static Delegate GetGetBitrate_Ljava_lang_String_IIFHandler ()
		{
			if (cb_getBitrate_Ljava_lang_String_IIF == null)
				cb_getBitrate_Ljava_lang_String_IIF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIF_I) n_GetBitrate_Ljava_lang_String_IIF);
			return cb_getBitrate_Ljava_lang_String_IIF;
		}

		/// <summary>
		/// Java-to-managed entry for getBitrate; the three numbers arrive as plain values and only
		/// the encoder name is a handle.
		/// </summary>
		static int n_GetBitrate_Ljava_lang_String_IIF (IntPtr jnienv, IntPtr native__this, IntPtr native_encoderName, int width, int height, float frameRate)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.IEncoderBitrateProvider __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IEncoderBitrateProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java text into a .NET string without taking over the caller's
			// reference; a null handle yields null.
			string? encoderName = JNIEnv.GetString (native_encoderName, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning, so a null name from Java reaches
			// GetBitrate as null; the int result needs no conversion.
			int __ret = __this.GetBitrate (encoderName!, width, height, frameRate);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the getBitrate method ID; IntPtr.Zero means not yet resolved.
		/// </summary>
		IntPtr id_getBitrate_Ljava_lang_String_IIF;
		public unsafe int GetBitrate (string encoderName, int width, int height, float frameRate)
		{
			// Resolved once on class_ref; the signature takes a String, two ints and a float, and
			// returns an int.
			if (id_getBitrate_Ljava_lang_String_IIF == IntPtr.Zero)
				id_getBitrate_Ljava_lang_String_IIF = JNIEnv.GetMethodID (class_ref, "getBitrate", "(Ljava/lang/String;IIF)I");
			// This local Java string is owned by this method and must be freed after the call.
			IntPtr native_encoderName = JNIEnv.NewString (encoderName);
			try {
				// Four slots in signature order; for example, a call with 1280, 720 and 30f puts
				// the string handle in slot 0 and those three values in slots 1 to 3.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_encoderName);
				__args [1] = new JValue (width);
				__args [2] = new JValue (height);
				__args [3] = new JValue (frameRate);
				// The int comes back directly, with no wrapper or reference to manage.
				return JNIEnv.CallIntMethod (Handle, id_getBitrate_Ljava_lang_String_IIF, __args);
			} finally {
				// Placed in finally so that the string's local reference is freed even when the
				// Java call throws.
				JNIEnv.DeleteLocalRef (native_encoderName);
			}
		}

	}
}
