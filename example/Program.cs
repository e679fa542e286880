// An app's AssetLoader.Factory written in C#, asked for a loader by the Java library. The Java library's
// part is played on the stand-in runtime (stubs/): its objects are made with JavaStandIn.NewObject.
using Android.OS;
using Android.Runtime;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Transformer;

const string Package = "com/google/android/exoplayer2/transformer/";

// Java's side: the media item, looper, a video format, a sample consumer and the listener it hands over.
IntPtr NewJava (string className, string supertype, Dictionary<string, Func<object?[], object?>>? methods = null)
	=> JavaStandIn.NewObject (className, [supertype], methods ?? []);

IntPtr item = NewJava (Package + "EditedMediaItem", "java/lang/Object");
IntPtr looper = NewJava ("android/os/Looper", "java/lang/Object");
IntPtr format = NewJava ("com/google/android/exoplayer2/Format", "java/lang/Object");
IntPtr consumer = NewJava ("library/VideoSampleConsumer", Package + "SampleConsumer");
IntPtr listener = NewJava ("library/ExportListener", Package + "AssetLoader$Listener", new () {
	["onTrackCount(I)V"] = a => { Console.WriteLine ($"Java onTrackCount: {a [0]}"); return null; },
	["onDurationUs(J)V"] = a => { Console.WriteLine ($"Java onDurationUs: {a [0]} us"); return null; },
	["onTrackAdded(Lcom/google/android/exoplayer2/Format;I)Z"] = a => {
		Console.WriteLine ($"Java onTrackAdded: format {(a [0] is IntPtr f && f == format ? "is the video format" : "is unknown")}, supported output types {a [1]}; answers true");
		return true;
	},
	["onOutputFormat(Lcom/google/android/exoplayer2/Format;)Lcom/google/android/exoplayer2/transformer/SampleConsumer;"] = a => {
		Console.WriteLine ("Java onOutputFormat: answers its VideoSampleConsumer");
		return consumer;
	},
});

// Java asks the app's factory for a loader, as the library does when an export starts.
var factory = new AppAssetLoaderFactory (Java.Lang.Object.GetObject<Format> (format, JniHandleOwnership.DoNotTransfer)!);
unsafe {
	JValue* parms = stackalloc JValue [3];
	parms [0] = new JValue (item);
	parms [1] = new JValue (looper);
	parms [2] = new JValue (listener);
	IntPtr id = JNIEnv.GetMethodID (JNIEnv.GetObjectClass (factory.Handle), "createAssetLoader",
		"(Lcom/google/android/exoplayer2/transformer/EditedMediaItem;Landroid/os/Looper;Lcom/google/android/exoplayer2/transformer/AssetLoader$Listener;)Lcom/google/android/exoplayer2/transformer/AssetLoader;");
	IntPtr loader = JNIEnv.CallObjectMethod (factory.Handle, id, parms);
	Console.WriteLine ($"Java createAssetLoader: received a {JNIEnv.GetClassNameFromInstance (loader)}");
}

// The app's side.
class AppAssetLoaderFactory (Format videoFormat) : Java.Lang.Object, IAssetLoaderFactory {
	public IAssetLoader? CreateAssetLoader (EditedMediaItem editedMediaItem, Looper? looper, IAssetLoaderListener listener)
	{
		return new AppAssetLoader (listener, videoFormat);
	}
}

class AppAssetLoader : Java.Lang.Object, IAssetLoader {
	public AppAssetLoader (IAssetLoaderListener listener, Format videoFormat)
	{
		listener.OnTrackCount (1);
		listener.OnDurationUs (10_000_000);
		Console.WriteLine ($"C# loader: onTrackAdded answered {listener.OnTrackAdded (videoFormat, 2)}");
		var sampleConsumer = listener.OnOutputFormat (videoFormat);
		Console.WriteLine ($"C# loader: onOutputFormat answered a {JNIEnv.GetClassNameFromInstance (sampleConsumer!.Handle)}");
	}
}
