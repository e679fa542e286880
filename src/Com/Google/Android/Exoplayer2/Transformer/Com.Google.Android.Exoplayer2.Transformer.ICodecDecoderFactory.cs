/*
 * Binds the Java Codec.DecoderFactory interface, which produces ICodec instances for decoding. It
 * has separate audio and video entry points. Each is mapped to its Java method by name and JNI
 * signature, with handler getters on the invoker type, so either side can supply the
 * implementation. Both take a possibly null Format and declare a non-null ICodec result.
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
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Codec$DecoderFactory", "", "Com.Google.Android.Exoplayer2.Transformer.ICodecDecoderFactoryInvoker")]
	public interface ICodecDecoderFactory : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// Only the input Format is passed. The signature returns a Codec, which surfaces here as
		/// ICodec.
		/// </summary>
		[global::Android.Runtime.Register ("createForAudioDecoding", "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/Codec;", "GetCreateForAudioDecoding_Lcom_google_android_exoplayer2_Format_Handler:Com.Google.Android.Exoplayer2.Transformer.ICodecDecoderFactoryInvoker, ExoPlayer.Transformer")]
		Com.Google.Android.Exoplayer2.Transformer.ICodec CreateForAudioDecoding (Com.Google.Android.Exoplayer2.Format? format);

		/// <summary>
		/// The arguments follow the signature order: a Format, an optional output Surface, and a
		/// Java boolean (Z). The boolean asks for SDR tone mapping during decoding.
		/// </summary>
		[global::Android.Runtime.Register ("createForVideoDecoding", "(Lcom/google/android/exoplayer2/Format;Landroid/view/Surface;Z)Lcom/google/android/exoplayer2/transformer/Codec;", "GetCreateForVideoDecoding_Lcom_google_android_exoplayer2_Format_Landroid_view_Surface_ZHandler:Com.Google.Android.Exoplayer2.Transformer.ICodecDecoderFactoryInvoker, ExoPlayer.Transformer")]
		Com.Google.Android.Exoplayer2.Transformer.ICodec CreateForVideoDecoding (Com.Google.Android.Exoplayer2.Format? format, global::Android.Views.Surface? outputSurface, bool requestSdrToneMapping);
	}
}
