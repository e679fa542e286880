/*
 * Checks the asset-loader bindings in both directions. In one direction, C# calls wrappers of Java
 * objects whose method bodies record their arguments. In the other, Java calls made with raw
 * JValue slots reach C# peers that record what their overrides receive. Values are compared as
 * handles, so each test proves that object identity survives the crossing. The item, looper and
 * listener handles are shared by the two factory tests, and the last test checks the message for a
 * handle wrapped as the wrong interface.
 */
using Android.OS;
using Android.Runtime;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Transformer;
using Xunit;
using static ExoPlayer.Transformer.Tests.JavaSide;
using JObject = Java.Lang.Object;

namespace ExoPlayer.Transformer.Tests;

public class AssetLoaderTests {
	/// <summary>
	/// Each signature is appended to a method name to key the Java-side bodies, and is passed to
	/// Call for the reverse direction. It must match the bound method's signature character for
	/// character, since dispatch looks methods up by exact name and signature.
	/// </summary>
	const string CreateAssetLoader = "(Lcom/google/android/exoplayer2/transformer/EditedMediaItem;Landroid/os/Looper;Lcom/google/android/exoplayer2/transformer/AssetLoader$Listener;)Lcom/google/android/exoplayer2/transformer/AssetLoader;";
	const string OnTrackAdded = "(Lcom/google/android/exoplayer2/Format;I)Z";
	const string OnOutputFormat = "(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/SampleConsumer;";
	const string OnError = "(Lcom/google/android/exoplayer2/transformer/ExportException;)V";

	class Loader : JObject, IAssetLoader {
	}

	class Consumer : JObject, ISampleConsumer {
	}

	class Factory : JObject, IAssetLoaderFactory {
		public readonly Loader Loader = new ();
		public IJavaObject?[] Received = [];

		public IAssetLoader? CreateAssetLoader (EditedMediaItem editedMediaItem, Looper? looper, IAssetLoaderListener listener)
		{
			Received = [editedMediaItem, looper, listener];
			return Loader;
		}
	}

	class Listener : JObject, IAssetLoaderListener {
		public readonly List<object?> Received = [];
		public ISampleConsumer? Consumer;

		public void OnTrackCount (int trackCount) => Received.Add (trackCount);
		public void OnDurationUs (long durationUs) => Received.Add (durationUs);
		public bool OnTrackAdded (Format? inputFormat, int supportedOutputTypes)
		{
			// Stores the Format's handle, not its wrapper, so the test can compare it with the
			// IntPtr it sent.
			Received.Add (inputFormat!.Handle);
			Received.Add (supportedOutputTypes);
			return true;
		}
		public ISampleConsumer? OnOutputFormat (Format format) => Consumer;
		public void OnError (ExportException exportException) => Received.Add (exportException.Message);
	}

	/// <summary>
	/// Its only Java method is getMessage, which returns a new Java string, so reading Message on
	/// its wrapper goes through Java.
	/// </summary>
	static IntPtr NewExportException (string message) => New (Package + "ExportException", "java/lang/Exception", new () {
		["getMessage()Ljava/lang/String;"] = _ => JNIEnv.NewString (message),
	});

	static readonly IntPtr item = New (Package + "EditedMediaItem"), looper = New ("android/os/Looper");
	static readonly IntPtr handedListener = New ("app/Listener", Package + "AssetLoader$Listener");

	[Fact]
	public void CSharpCallsJavaFactory ()
	{
		IntPtr loader = New ("app/Loader", Package + "AssetLoader");
		object?[] javaReceived = [];
		IntPtr javaFactory = New ("app/Factory", Package + "AssetLoader$Factory", new () {
			["createAssetLoader" + CreateAssetLoader] = args => { javaReceived = args; return loader; },
		});

		// Each argument is a wrapper over a Java handle. The assertions show that the Java body
		// got the same raw handles and that the handle it returned comes back inside the result.
		var created = Wrap<IAssetLoaderFactory> (javaFactory).CreateAssetLoader (Wrap<EditedMediaItem> (item), Wrap<Looper> (looper), Wrap<IAssetLoaderListener> (handedListener));
		Assert.Equal ([item, looper, handedListener], javaReceived);
		Assert.Equal (loader, created!.Handle);
	}

	[Fact]
	public void JavaCallsCSharpFactory ()
	{
		var factory = new Factory ();
		var returned = Call (factory.Handle, "createAssetLoader", CreateAssetLoader, new JValue (item), new JValue (looper), new JValue (handedListener));
		Assert.Equal ([item, looper, handedListener], factory.Received.Select (o => o!.Handle));
		// The listener argument must arrive as an IAssetLoaderListener, not a bare Object, since
		// the C# parameter has the interface type.
		Assert.IsAssignableFrom<IAssetLoaderListener> (factory.Received [2]);
		Assert.Equal (factory.Loader.Handle, returned);
	}

	[Fact]
	public void JavaCallsCSharpListener ()
	{
		IntPtr format = NewFormat ();
		var consumer = new Consumer ();
		var listener = new Listener { Consumer = consumer };

		Call (listener.Handle, "onTrackCount", "(I)V", new JValue (2));
		// 5,000,000,000 is beyond int range, so this checks that the whole 64-bit J slot is read.
		Call (listener.Handle, "onDurationUs", "(J)V", new JValue (5_000_000_000L));
		var added = Call (listener.Handle, "onTrackAdded", OnTrackAdded, new JValue (format), new JValue (3));
		var withConsumer = Call (listener.Handle, "onOutputFormat", OnOutputFormat, new JValue (format));
		listener.Consumer = null;
		// With Consumer cleared, the null result must reach Java as IntPtr.Zero.
		var withoutConsumer = Call (listener.Handle, "onOutputFormat", OnOutputFormat, new JValue (format));
		Call (listener.Handle, "onError", OnError, new JValue (NewExportException ("decoder failed")));

		// The expected order follows the calls: the count, the duration, the Format handle and
		// output types from onTrackAdded, then the error message. onOutputFormat records nothing.
		Assert.Equal ([2, 5_000_000_000L, format, 3, "decoder failed"], listener.Received);
		Assert.Equal (true, added);
		Assert.Equal (consumer.Handle, withConsumer);
		Assert.Equal (IntPtr.Zero, withoutConsumer);
	}

	[Fact]
	public void CSharpCallsJavaListener ()
	{
		IntPtr format = NewFormat (), consumer = New ("app/Consumer", Package + "SampleConsumer");
		IntPtr exportException = NewExportException ("muxer failed");
		var received = new List<object?> ();
		IntPtr javaListener = New ("app/Listener", Package + "AssetLoader$Listener", new () {
			["onTrackCount(I)V"] = args => { received.AddRange (args); return null; },
			["onDurationUs(J)V"] = args => { received.AddRange (args); return null; },
			["onTrackAdded" + OnTrackAdded] = args => { received.AddRange (args); return false; },
			["onOutputFormat" + OnOutputFormat] = args => { received.AddRange (args); return consumer; },
			["onError" + OnError] = args => { received.AddRange (args); return null; },
		});

		var listener = Wrap<IAssetLoaderListener> (javaListener);
		listener.OnTrackCount (1);
		listener.OnDurationUs (-7L);
		bool added = listener.OnTrackAdded (Wrap<Format> (format), 5);
		var sampleConsumer = listener.OnOutputFormat (Wrap<Format> (format));
		listener.OnError (Wrap<ExportException> (exportException));

		// Object arguments reach Java as raw handles, so the Format appears twice, once from
		// onTrackAdded and once from onOutputFormat, and the exception appears as its handle.
		Assert.Equal ([1, -7L, format, 5, format, exportException], received);
		Assert.False (added);
		Assert.Equal (consumer, sampleConsumer!.Handle);
		Assert.Equal ("muxer failed", Wrap<ExportException> (exportException).Message);
	}

	[Fact]
	public void WrappingAnObjectOfAnotherClassThrows ()
	{
		IntPtr other = New ("app/NotAFactory");

		var e = Assert.Throws<InvalidCastException> (() => Wrap<IAssetLoaderFactory> (other));
		// The Java class name is quoted as given, with slashes. The target type appears in dotted
		// form, with AssetLoader$Factory written as AssetLoader.Factory.
		Assert.Equal ("Unable to convert instance of type 'app/NotAFactory' to type 'com.google.android.exoplayer2.transformer.AssetLoader.Factory'.", e.Message);
	}
}
