/*
 * Keeps an obsolete alias of Codec tied to the same Java type; the Obsolete error flag makes any
 * use fail to compile.
 */
namespace Com.Google.Android.Exoplayer2.Transformer {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer2.transformer']/class[@name='CodecConsts']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Codec", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Codec' type. This type will be removed in a future release.", true)]
	public abstract partial class CodecConsts : global::Com.Google.Android.Exoplayer2.Transformer.Codec {

		/// <summary>
		/// Being private in an abstract class, this constructor lets no outside code create or
		/// derive from the type.
		/// </summary>
		private CodecConsts ()
		{
		}
	}
}
