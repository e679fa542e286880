using Java.Interop;
using System;
using Android.Runtime;


namespace Com.Google.Android.Exoplayer2.Transformer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer2.transformer']/interface[@name='EncoderBitrateProvider']"
	[Register ("com/google/android/exoplayer2/transformer/EncoderBitrateProvider", "", "Com.Google.Android.Exoplayer2.Transformer.IEncoderBitrateProviderInvoker")]
	public partial interface IEncoderBitrateProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.exoplayer2.transformer']/interface[@name='EncoderBitrateProvider']/method[@name='getBitrate' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='float']]"
		[Register ("getBitrate", "(Ljava/lang/String;IIF)I", "GetGetBitrate_Ljava_lang_String_IIFHandler:Com.Google.Android.Exoplayer2.Transformer.IEncoderBitrateProviderInvoker, ExoPlayer.Transformer")]
		int GetBitrate (string encoderName, int width, int height, float frameRate);
	}
}
