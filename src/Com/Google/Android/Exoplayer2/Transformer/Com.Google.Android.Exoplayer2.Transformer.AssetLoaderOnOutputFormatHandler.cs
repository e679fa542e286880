/*
 * Delegate shape taking a Format and returning the ISampleConsumer for it.
 */
namespace Com.Google.Android.Exoplayer2.Transformer {
	public delegate Com.Google.Android.Exoplayer2.Transformer.ISampleConsumer AssetLoaderOnOutputFormatHandler (Com.Google.Android.Exoplayer2.Format format);
}
