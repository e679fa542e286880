/*
 * Exposes the Java AssetLoader.Listener callbacks to managed code through JNI bindings. Each
 * method's Register attribute gives three things: a Java method name, a JNI signature, and a
 * handler getter on the invoker type. Together these let Java code call a managed implementation,
 * and let managed code call a Java one. The callbacks carry the duration, the track count, each
 * added track's format, the output format and errors.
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
	/// <summary>
	/// The third Register argument names the invoker that wraps a Java object implementing this
	/// listener.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/AssetLoader$Listener", "", "Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListenerInvoker")]
	public interface IAssetLoaderListener : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// J in the signature is a Java long, so the microsecond duration crosses JNI as a 64-bit
		/// value.
		/// </summary>
		[global::Android.Runtime.Register ("onDurationUs", "(J)V", "GetOnDurationUs_JHandler:Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListenerInvoker, ExoPlayer.Transformer")]
		void OnDurationUs (long durationUs);

		/// <summary>
		/// The argument arrives as the managed ExportException wrapper and is declared non-null.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/google/android/exoplayer2/transformer/ExportException;)V", "GetOnError_Lcom_google_android_exoplayer2_transformer_ExportException_Handler:Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListenerInvoker, ExoPlayer.Transformer")]
		void OnError (Com.Google.Android.Exoplayer2.Transformer.ExportException exportException);

		/// <summary>
		/// Returns the ISampleConsumer for the given format, or null.
		/// AssetLoaderOnOutputFormatHandler has this same parameter and return type.
		/// </summary>
		[global::Android.Runtime.Register ("onOutputFormat", "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/SampleConsumer;", "GetOnOutputFormat_Lcom_google_android_exoplayer2_Format_Handler:Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListenerInvoker, ExoPlayer.Transformer")]
		Com.Google.Android.Exoplayer2.Transformer.ISampleConsumer? OnOutputFormat (Com.Google.Android.Exoplayer2.Format format);

		/// <summary>
		/// The signature (Format, int) returning Z means a Java boolean comes back.
		/// supportedOutputTypes crosses as a plain int and the format may be null.
		/// </summary>
		[global::Android.Runtime.Register ("onTrackAdded", "(Lcom/google/android/exoplayer2/Format;I)Z", "GetOnTrackAdded_Lcom_google_android_exoplayer2_Format_IHandler:Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListenerInvoker, ExoPlayer.Transformer")]
		bool OnTrackAdded (Com.Google.Android.Exoplayer2.Format? inputFormat, int supportedOutputTypes);

		[global::Android.Runtime.Register ("onTrackCount", "(I)V", "GetOnTrackCount_IHandler:Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderListenerInvoker, ExoPlayer.Transformer")]
		void OnTrackCount (int trackCount);
	}
}
