/*
 * Abstract managed peer for the Java Codec class; its only constructor is internal, so code
 * outside this assembly cannot derive from it.
 */
namespace Com.Google.Android.Exoplayer2.Transformer {
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/transformer/Codec", DoNotGenerateAcw=true)]
	public abstract partial class Codec : global::Java.Lang.Object {

		internal Codec ()
		{
		}
	}
}
