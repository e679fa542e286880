/*
 * Managed view of the Java Codec interface; the Register attribute names ICodecInvoker as the
 * wrapper for Java objects implementing it.
 */
namespace Com.Google.Android.Exoplayer2.Transformer {
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Codec", "", "Com.Google.Android.Exoplayer2.Transformer.ICodecInvoker")]
	public interface ICodec : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
