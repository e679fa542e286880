/*
 * Binds the Java Codec.EncoderFactory interface, which produces ICodec instances for encoding. It
 * has one audio method and one video method. Each is tied to its Java method by name and JNI
 * signature, with handler getters on the invoker type for implementations written in Java. Both
 * take a possibly null Format and declare a non-null ICodec result.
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
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Codec$EncoderFactory", "", "Com.Google.Android.Exoplayer2.Transformer.ICodecEncoderFactoryInvoker")]
	public interface ICodecEncoderFactory : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The only argument is the Format and the return is a Codec. This matches the audio
		/// decoding factory's shape.
		/// </summary>
		[global::Android.Runtime.Register ("createForAudioEncoding", "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/Codec;", "GetCreateForAudioEncoding_Lcom_google_android_exoplayer2_Format_Handler:Com.Google.Android.Exoplayer2.Transformer.ICodecEncoderFactoryInvoker, ExoPlayer.Transformer")]
		Com.Google.Android.Exoplayer2.Transformer.ICodec CreateForAudioEncoding (Com.Google.Android.Exoplayer2.Format? format);

		/// <summary>
		/// Unlike video decoding, no Surface or tone-mapping flag is passed; the Format is the only
		/// argument.
		/// </summary>
		[global::Android.Runtime.Register ("createForVideoEncoding", "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/Codec;", "GetCreateForVideoEncoding_Lcom_google_android_exoplayer2_Format_Handler:Com.Google.Android.Exoplayer2.Transformer.ICodecEncoderFactoryInvoker, ExoPlayer.Transformer")]
		Com.Google.Android.Exoplayer2.Transformer.ICodec CreateForVideoEncoding (Com.Google.Android.Exoplayer2.Format? format);
	}
}
