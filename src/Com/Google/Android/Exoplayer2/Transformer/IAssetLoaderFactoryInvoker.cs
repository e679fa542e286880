/*
 * Lets .NET code call a Java object that implements the asset loader factory interface through
 * JNI, and lets Java call into a .NET implementation. The constructor checks the handle's class,
 * then keeps a global reference to the object's runtime class. That reference is used to look up
 * the createAssetLoader method ID on the first call and is released in Dispose. Outgoing calls
 * pack their arguments into a stack array of JValue and turn the returned local reference into a
 * managed wrapper. Incoming calls go through a cached delegate to n_CreateAssetLoader, which wraps
 * the raw handles and forwards them to the managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Transformer {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/AssetLoader$Factory", DoNotGenerateAcw=true)]
	internal partial class IAssetLoaderFactoryInvoker : global::Java.Lang.Object, global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderFactory {
		/// <summary>
		/// Describes the Java interface by its JNI name. java_class_ref reads its class handle, and
		/// Validate checks instances against that handle.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/transformer/AssetLoader$Factory", typeof (IAssetLoaderFactoryInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports class_ref, the class of the wrapped object, as the threshold class. It reads as
		/// zero after Dispose.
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
		/// Global reference to the wrapped object's class. It is created in the constructor,
		/// deleted in Dispose, and method IDs are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a handle, with ownership handled as transfer says. The new
		/// modifier hides the base static GetObject.
		/// </summary>
		public static new IAssetLoaderFactory GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAssetLoaderFactory> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument. A handle whose object does not implement the
		/// interface therefore throws InvalidCastException, naming its actual class, before any
		/// wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer2.transformer.AssetLoader.Factory"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes it, so a second Dispose skips the delete.
		/// The base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAssetLoaderFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is copied to a global reference, and the local one is freed at once so it
			// does not occupy the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-.NET calls, built on first request and kept in a static field so
		/// the same instance stays reachable.
		/// </summary>
		static Delegate? cb_createAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around n_CreateAssetLoader the first time and returns the cached one
		/// after that.
		/// </summary>
		static Delegate GetCreateAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_Handler ()
		{
			if (cb_createAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_ == null)
				cb_createAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_);
			return cb_createAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_;
		}

		/// <summary>
		/// Native entry point. It resolves the managed object for native__this and each argument
		/// handle with DoNotTransfer, so the caller's references are left alone. It then calls
		/// CreateAssetLoader and returns the result as a new local JNI handle for the Java caller.
		/// </summary>
		static IntPtr n_CreateAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_editedMediaItem, IntPtr native_looper, IntPtr native_listener)
		{
			global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderFactory __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.Android.Exoplayer2.Transformer.EditedMediaItem? editedMediaItem = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.EditedMediaItem> (native_editedMediaItem, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Looper? looper = global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (native_looper, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener? listener = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateAssetLoader (editedMediaItem!, looper!, listener!));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, filled on the first call by looking the method up on
		/// class_ref.
		/// </summary>
		IntPtr id_createAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_;
		public unsafe global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoader CreateAssetLoader (global::Com.Google.Android.Exoplayer2.Transformer.EditedMediaItem editedMediaItem, global::Android.OS.Looper looper, global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener listener)
		{
			// The name and signature string must match the Java method exactly for GetMethodID to
			// find it.
			if (id_createAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_ == IntPtr.Zero)
				id_createAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_ = JNIEnv.GetMethodID (class_ref, "createAssetLoader", "(Lcom/google/android/exoplayer2/transformer/EditedMediaItem;Landroid/os/Looper;Lcom/google/android/exoplayer2/transformer/AssetLoader$Listener;)Lcom/google/android/exoplayer2/transformer/AssetLoader;");
			// Three stack JValue slots hold the arguments in declaration order: the edited item,
			// the looper, then the listener.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (editedMediaItem);
			__args [1] = new JValue (looper);
			__args [2] = new JValue (listener);
			// CallObjectMethod returns a local reference. TransferLocalRef hands it to the managed
			// wrapper, which takes over freeing it.
			return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer2.Transformer.IAssetLoader> (JNIEnv.CallObjectMethod (Handle, id_createAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
