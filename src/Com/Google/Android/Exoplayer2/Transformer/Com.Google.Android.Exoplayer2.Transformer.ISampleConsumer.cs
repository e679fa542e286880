/*
 * Managed view of the Java SampleConsumer interface; the Register attribute names
 * ISampleConsumerInvoker as the type that wraps Java implementations of it.
 */
namespace Com.Google.Android.Exoplayer2.Transformer {
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/SampleConsumer", "", "Com.Google.Android.Exoplayer2.Transformer.ISampleConsumerInvoker")]
	public interface ISampleConsumer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
