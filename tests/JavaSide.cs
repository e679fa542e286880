/*
 * Builds Java objects, wraps their handles as managed types and calls their methods over JNI as
 * Java callers would.
 */
using Android.Runtime;

namespace ExoPlayer.Transformer.Tests;

// Plays the Java library's part: makes its Java objects and calls Java methods as Java code would.
static class JavaSide {
	public const string Package = "com/google/android/exoplayer2/transformer/";

	/// <summary>
	/// Without methods an empty table is passed.
	/// </summary>
	public static IntPtr New (string className, string supertype = "java/lang/Object", Dictionary<string, Func<object?[], object?>>? methods = null)
	{
		return JavaStandIn.NewObject (className, [supertype], methods ?? []);
	}

	public static IntPtr NewFormat () => New ("com/google/android/exoplayer2/Format");

	/// <summary>
	/// DoNotTransfer leaves the handle owned by the caller.
	/// </summary>
	public static T Wrap<T> (IntPtr handle) where T : class, IJavaObject => Java.Lang.Object.GetObject<T> (handle, JniHandleOwnership.DoNotTransfer)!;

	public static unsafe object? Call (IntPtr obj, string name, string signature, params JValue[] args)
	{
		IntPtr method = JNIEnv.GetMethodID (JNIEnv.GetObjectClass (obj), name, signature);
		// Pinning keeps args in place while JNI reads them.
		fixed (JValue* p = args) {
			// The signature's last character is the return type: "()Z" yields a bool, other types
			// an object handle.
			switch (signature [^1]) {
			case 'V':
				JNIEnv.CallVoidMethod (obj, method, p);
				return null;
			case 'Z':
				return JNIEnv.CallBooleanMethod (obj, method, p);
			case 'I':
				return JNIEnv.CallIntMethod (obj, method, p);
			default:
				return JNIEnv.CallObjectMethod (obj, method, p);
			}
		}
	}
}
