/*
 * Managed view of the Java Muxer interface; the Register attribute names IMuxerInvoker as the
 * wrapper for Java objects implementing it.
 */
namespace Com.Google.Android.Exoplayer2.Transformer {
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Muxer", "", "Com.Google.Android.Exoplayer2.Transformer.IMuxerInvoker")]
	public interface IMuxer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
