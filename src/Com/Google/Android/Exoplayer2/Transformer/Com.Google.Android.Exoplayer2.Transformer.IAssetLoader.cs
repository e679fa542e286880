/*
 * Managed view of the Java AssetLoader interface; the Register attribute names IAssetLoaderInvoker
 * as the type that wraps Java objects implementing it.
 */
namespace Com.Google.Android.Exoplayer2.Transformer {
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/AssetLoader", "", "Com.Google.Android.Exoplayer2.Transformer.IAssetLoaderInvoker")]
	public interface IAssetLoader : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
