/*
 * Binds the Java AssetLoader.Factory interface so managed code can call or implement it through
 * JNI. The Register attribute on the interface ties it to its Java class name and to an invoker
 * type that wraps Java-side implementations. CreateAssetLoader is mapped to the Java
 * createAssetLoader method by name and JNI signature.
 */
using Android.Runtime;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Transformer;
using Java.Interop;
using System;

using IJavaObject = global::Android.Runtime.IJavaObject;
using IJavaPeerable = Java.Interop.IJavaPeerable;
using JniObjectReference = Java.Interop.JniObjectReference;
using JniObjectReferenceOptions = Java.Interop.JniObjectReferenceOptions;

namespace Com.Google.Android.Exoplayer2.Transformer {
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/AssetLoader$Factory", "", "Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderFactoryInvoker")]
	public interface IAssetLoaderFactory : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The JNI signature fixes the argument order (EditedMediaItem, Looper, Listener) and the
		/// AssetLoader return type. The handler string routes calls from Java into a managed
		/// implementation through the invoker. The Looper argument and the result may be null.
		/// </summary>
		[global::Android.Runtime.Register ("createAssetLoader", "(Lcom/google/android/exoplayer2/transformer/EditedMediaItem;Landroid/os/Looper;Lcom/google/android/exoplayer2/transformer/AssetLoader$Listener;)Lcom/google/android/exoplayer2/transformer/AssetLoader;", "GetCreateAssetLoader_Lcom_google_android_exoplayer2_transformer_EditedMediaItem_Landroid_os_Looper_Lcom_google_android_exoplayer2_transformer_AssetLoader_Listener_Handler:Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderFactoryInvoker, ExoPlayer.Transformer")]
		Com.Google.Android.Exoplayer2.Transformer.IAssetLoader? CreateAssetLoader (Com.Google.Android.Exoplayer2.Transformer.EditedMediaItem editedMediaItem, global::Android.OS.Looper? looper, Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListener listener);
	}
}
