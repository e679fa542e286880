/*
 * Binds the Java Muxer.Factory interface. Its single method turns an output path into an IMuxer,
 * mapped to Java by name and JNI signature, with a handler getter on the invoker type.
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
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Muxer$Factory", "", "Com.Google.Android.Exoplayer2.Transformer.IMuxerFactoryInvoker")]
	public interface IMuxerFactory : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The path crosses JNI as a java.lang.String and is declared non-null.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;)Lcom/google/android/exoplayer2/transformer/Muxer;", "GetCreate_Ljava_lang_String_Handler:Com.Google.Android.Exoplayer2.Transformer.IMuxerFactoryInvoker, ExoPlayer.Transformer")]
		Com.Google.Android.Exoplayer2.Transformer.IMuxer Create (string path);
	}
}
