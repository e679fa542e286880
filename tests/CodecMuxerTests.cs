/*
 * Checks the codec, muxer and bitrate bindings both ways. Each test first drives Java-side bodies
 * through C# wrappers, then makes Java calls on a fresh Factories peer that implements all four
 * interfaces. Results are compared as handles, and Java strings that arrive as IntPtr are read
 * back with JavaString. The last test builds a chain of MuxerMuxerException objects from C# and
 * reads their message and cause back.
 */
using Android.Runtime;
using Android.Views;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Transformer;
using Xunit;
using static ExoPlayer.Transformer.Tests.JavaSide;
using JObject = Java.Lang.Object;

namespace ExoPlayer.Transformer.Tests;

public class CodecMuxerTests {
	const string ToCodec = "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/Codec;";
	const string VideoDecoding = "(Lcom/google/android/exoplayer2/Format;Landroid/view/Surface;Z)Lcom/google/android/exoplayer2/transformer/Codec;";
	const string CreateMuxer = "(Ljava/lang/String;)Lcom/google/android/exoplayer2/transformer/Muxer;";
	const string GetBitrate = "(Ljava/lang/String;IIF)I";

	class AppCodec : JObject, ICodec {
	}

	class AppMuxer : JObject, IMuxer {
	}

	/// <summary>
	/// Java calls find the C# method by name and signature across all the interfaces this peer
	/// implements. Every method appends to the shared Received list, so each test starts from a new
	/// instance.
	/// </summary>
	class Factories : JObject, ICodecDecoderFactory, ICodecEncoderFactory, IMuxerFactory, IEncoderBitrateProvider {
		public readonly AppCodec Codec = new ();
		public readonly AppMuxer Muxer = new ();
		public readonly List<object?> Received = [];

		/// <summary>
		/// Logs a label, then the arguments, and returns the same Codec every time, so tests can
		/// check both the call order and the result.
		/// </summary>
		ICodec Created (string kind, params object?[] values)
		{
			Received.Add (kind);
			Received.AddRange (values);
			return Codec;
		}

		public ICodec CreateForAudioDecoding (Format? format) => Created ("audio decoder", format!.Handle);
		public ICodec CreateForVideoDecoding (Format? format, Surface? outputSurface, bool requestSdrToneMapping) => Created ("video decoder", format!.Handle, outputSurface!.Handle, requestSdrToneMapping);
		public ICodec CreateForAudioEncoding (Format? format) => Created ("audio encoder", format!.Handle);
		public ICodec CreateForVideoEncoding (Format? format) => Created ("video encoder", format!.Handle);

		public IMuxer Create (string path)
		{
			Received.Add (path);
			return Muxer;
		}

		public int GetBitrate (string encoderName, int width, int height, float frameRate)
		{
			Received.AddRange ([encoderName, width, height, frameRate]);
			return 4_000_000;
		}
	}

	static readonly IntPtr format = NewFormat (), surface = New ("android/view/Surface");

	/// <summary>
	/// Reads the Java string behind a handle passed as an object argument; IntPtr.Zero gives null.
	/// </summary>
	static string? JavaString (object? handle) => JNIEnv.GetString ((IntPtr) handle!, JniHandleOwnership.DoNotTransfer);

	/// <summary>
	/// Makes a Java method body that logs its kind and arguments and returns a fixed result;
	/// passing one shared list keeps the audio and video calls in order.
	/// </summary>
	static Func<object?[], object?> Returning (List<object?> received, string kind, object result) => args => {
		received.Add (kind);
		received.AddRange (args);
		return result;
	};

	[Fact]
	public void DecoderFactoryBothWays ()
	{
		IntPtr codec = New ("app/Codec", Package + "Codec");
		var javaReceived = new List<object?> ();
		var decoders = Wrap<ICodecDecoderFactory> (New ("app/Decoders", Package + "Codec$DecoderFactory", new () {
			["createForAudioDecoding" + ToCodec] = Returning (javaReceived, "audio", codec),
			["createForVideoDecoding" + VideoDecoding] = Returning (javaReceived, "video", codec),
		}));
		Assert.Equal (codec, decoders.CreateForAudioDecoding (Wrap<Format> (format)).Handle);
		Assert.Equal (codec, decoders.CreateForVideoDecoding (Wrap<Format> (format), Wrap<Surface> (surface), true).Handle);
		// Video decoding adds the surface handle and the flag, giving audio, format, then video,
		// format, surface, true.
		Assert.Equal (["audio", format, "video", format, surface, true], javaReceived);

		var factory = new Factories ();
		Assert.Equal (factory.Codec.Handle, Call (factory.Handle, "createForAudioDecoding", ToCodec, new JValue (format)));
		Assert.Equal (factory.Codec.Handle, Call (factory.Handle, "createForVideoDecoding", VideoDecoding, new JValue (format), new JValue (surface), new JValue (true)));
		Assert.Equal (["audio decoder", format, "video decoder", format, surface, true], factory.Received);
	}

	[Fact]
	public void EncoderFactoryBothWays ()
	{
		// Distinct handles show that each method returns its own result rather than a shared one.
		IntPtr audioCodec = New ("app/Codec", Package + "Codec"), videoCodec = New ("app/Codec", Package + "Codec");
		var javaReceived = new List<object?> ();
		var encoders = Wrap<ICodecEncoderFactory> (New ("app/Encoders", Package + "Codec$EncoderFactory", new () {
			["createForAudioEncoding" + ToCodec] = Returning (javaReceived, "audio", audioCodec),
			["createForVideoEncoding" + ToCodec] = Returning (javaReceived, "video", videoCodec),
		}));
		Assert.Equal (audioCodec, encoders.CreateForAudioEncoding (Wrap<Format> (format)).Handle);
		Assert.Equal (videoCodec, encoders.CreateForVideoEncoding (Wrap<Format> (format)).Handle);
		Assert.Equal (["audio", format, "video", format], javaReceived);

		var factory = new Factories ();
		Assert.Equal (factory.Codec.Handle, Call (factory.Handle, "createForAudioEncoding", ToCodec, new JValue (format)));
		Assert.Equal (factory.Codec.Handle, Call (factory.Handle, "createForVideoEncoding", ToCodec, new JValue (format)));
		Assert.Equal (["audio encoder", format, "video encoder", format], factory.Received);
	}

	[Fact]
	public void MuxerFactoryBothWays ()
	{
		IntPtr muxer = New ("app/Muxer", Package + "Muxer");
		string? javaPath = null;
		var muxers = Wrap<IMuxerFactory> (New ("app/Muxers", Package + "Muxer$Factory", new () {
			["create" + CreateMuxer] = args => { javaPath = JavaString (args [0]); return muxer; },
		}));
		Assert.Equal (muxer, muxers.Create ("/sdcard/Movies/out 1.mp4").Handle);
		Assert.Equal ("/sdcard/Movies/out 1.mp4", javaPath);

		var factory = new Factories ();
		// A non-ASCII path checks that Java text reaches C# unchanged.
		Assert.Equal (factory.Muxer.Handle, Call (factory.Handle, "create", CreateMuxer, new JValue (JNIEnv.NewString ("/cache/été.mp4"))));
		Assert.Equal (["/cache/été.mp4"], factory.Received);
	}

	[Fact]
	public void BitrateProviderBothWays ()
	{
		object?[] javaReceived = [];
		var bitrates = Wrap<IEncoderBitrateProvider> (New ("app/Bitrates", Package + "EncoderBitrateProvider", new () {
			["getBitrate" + GetBitrate] = args => { javaReceived = [JavaString (args [0]), .. args [1..]]; return 8_000_000; },
		}));
		Assert.Equal (8_000_000, bitrates.GetBitrate ("c2.android.avc.encoder", 1920, 1080, 29.97f));
		Assert.Equal (["c2.android.avc.encoder", 1920, 1080, 29.97f], javaReceived);

		var provider = new Factories ();
		// 60f passes through JValue's float constructor as its bit pattern and is rebuilt by the F
		// case of Read, so the comparison is exact.
		Assert.Equal (4_000_000, Call (provider.Handle, "getBitrate", GetBitrate, new JValue (JNIEnv.NewString ("OMX.hevc")), new JValue (1280), new JValue (720), new JValue (60f)));
		Assert.Equal (["OMX.hevc", 1280, 720, 60f], provider.Received);
	}

	[Fact]
	public void MuxerExceptionKeepsMessageAndCause ()
	{
		// The assertions expect each exception to be a Java object of class Muxer$MuxerException
		// whose message and cause match what is passed here, with a null cause reading back as
		// null.
		var cause = new MuxerMuxerException ("disk full", null);
		var e = new MuxerMuxerException ("write failed", cause);

		Assert.Equal (Package + "Muxer$MuxerException", JNIEnv.GetClassNameFromInstance (e.Handle));
		Assert.Equal ("write failed", e.Message);
		// Uses Same, not Equal: the cause's handle is already bound to the C# object made above,
		// so reading Cause returns that object rather than a new wrapper.
		Assert.Same (cause, e.Cause);
		Assert.Equal ("disk full", cause.Message);
		Assert.Null (cause.Cause);
	}
}
